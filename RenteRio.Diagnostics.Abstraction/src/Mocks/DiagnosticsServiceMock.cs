/*
 * Implements IDiagnosticsService by writing each call as one prefixed line, such as "WARNING: "
 * plus the message, to System.Diagnostics.Debug output. Debug.WriteLine is conditional on the
 * DEBUG symbol, so defining it here keeps these writes compiled in for any build configuration.
 * The caller-info and objects arguments are accepted but not written. The Enable and Disable
 * methods only set the two flag properties, and no logging method here reads them.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using RenteRio.Diagnostics.Abstraction.Models;

namespace RenteRio.Diagnostics.Abstraction.Mocks
{
	public class DiagnosticsServiceMock : IDiagnosticsService
	{
		private List<LogItem> _logItems = new List<LogItem>();

		public Guid LastErrorId { get; private set; }
		public LogVerbosity Level { get; set; } = LogVerbosity.Debug;

		public bool IsAnalyticsEnabled { get; private set; }
		public bool IsCrashesEnabled { get; private set; }
		/// <summary>
		/// ToArray returns a new copy on each read, so callers cannot change the internal list
		/// through it.
		/// </summary>
		public LogItem[] LogIntems => _logItems.ToArray();

		public event EventHandler<LogItem> OnLogEvent;

		/// <summary>
		/// The compiler fills callerName, filePath and lineNumber at the call site; only the
		/// message is written.
		/// </summary>
		public void Debug(string message, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
		{
			System.Diagnostics.Debug.WriteLine("DEBUG: " + message);
		}

		/// <summary>
		/// Sets both flags together; the single-flag methods below change one at a time.
		/// </summary>
		public void DisableAll()
		{
			IsAnalyticsEnabled = false;
			IsCrashesEnabled = false;
		}

		public void DisableAnalytics() => IsAnalyticsEnabled = false;

		public void DisableCrashes() => IsCrashesEnabled = false;

		public void EnableAll()
		{
			IsAnalyticsEnabled = true;
			IsCrashesEnabled = true;
		}

		public void EnableAnalytics() => IsAnalyticsEnabled = true;
		public void EnableCrashes() => IsCrashesEnabled = true;

		public void Error(string message, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
		{
			System.Diagnostics.Debug.WriteLine("ERROR: " + message);
		}

		/// <summary>
		/// Reads exception.Message, so passing a null exception throws NullReferenceException.
		/// </summary>
		public void Error(Exception exception, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
		{
			System.Diagnostics.Debug.WriteLine("ERROR: " + exception.Message);
		}

		public void FatalError(string message, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
		{
			System.Diagnostics.Debug.WriteLine("FATAL ERROR: " + message);
		}

		public void FatalError(Exception exception, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
		{
			System.Diagnostics.Debug.WriteLine("FATAL ERROR: " + exception.Message);
		}

		/// <summary>
		/// Throws a plain Exception on every call, so crash handling can be exercised.
		/// </summary>
		public void GenerateTestCrash()
		{
			throw new Exception("Crash generated");
		}

		/// <summary>
		/// Returns false on every call and completes synchronously.
		/// </summary>
		public bool HasCrashedInLastSessionAsync() => false;

		public void Information(string message, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
		{
			System.Diagnostics.Debug.WriteLine("INFO: " + message);
		}

		/// <summary>
		/// With the default arguments and Send, the output is "User Feedback Sent: Send, UserId: ,
		/// Message: ".
		/// </summary>
		public void SendUserFeedback(UserFeedbackConfirmation confirmation, string userId = "", string message = "")
		{
			System.Diagnostics.Debug.WriteLine($"User Feedback Sent: {confirmation}, UserId: {userId}, Message: {message}");
		}

		public void Trace(string message, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
		{
			System.Diagnostics.Debug.WriteLine("TRACE: " + message);
		}

		/// <summary>
		/// Writes only the exception message; the parameters and attachments are not written.
		/// </summary>
		public void TrackError(Exception exception, IDictionary<string, string> parameters = null, params AttachmentLog[] attachmentLog)
		{
			System.Diagnostics.Debug.WriteLine("TRACK ERROR: " + exception.Message);
		}

		/// <summary>
		/// Writes only the event name; the key and value pairs are not written.
		/// </summary>
		public void TrackEvent(string name, params (string Key, object Value)[] parameters)
		{
			System.Diagnostics.Debug.WriteLine("TRACK EVENT: " + name);
		}

		public void Warning(string message, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
		{
			System.Diagnostics.Debug.WriteLine("WARNING: " + message);
		}
	}
}
