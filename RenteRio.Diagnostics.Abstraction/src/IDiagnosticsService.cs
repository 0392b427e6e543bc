/*
 * The contract that diagnostics calls are written against. It declares switches for analytics and
 * crash reporting, a settable verbosity level, leveled log methods that record where they were
 * called from, error and event tracking with key/value data, and user feedback. What a call
 * actually does is left to each implementation.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using RenteRio.Diagnostics.Abstraction.Models;

namespace RenteRio.Diagnostics.Abstraction
{
	/// <summary>
	/// Logging, crash and analytics reporting, as DiagnosticsServiceMock and the XF service give it.
	/// </summary>
	public interface IDiagnosticsService
	{
		Guid LastErrorId { get; }
		LogVerbosity Level { get; set; }
		bool IsAnalyticsEnabled { get; }
		bool IsCrashesEnabled { get; }
		LogItem[] LogIntems { get; }

		event EventHandler<LogItem> OnLogEvent;

		void EnableAll();
		void EnableAnalytics();
		void EnableCrashes();
		void DisableAll();
		void DisableAnalytics();
		void DisableCrashes();
		void GenerateTestCrash();
		bool HasCrashedInLastSessionAsync();
		void SendUserFeedback(UserFeedbackConfirmation confirmation, string userId = "", string message = "");

		/// <summary>
		/// When a caller leaves out the last three arguments, the compiler fills them in with the
		/// calling member, its source file path and the line of the call; passing them explicitly
		/// overrides that.
		/// </summary>
		void Debug(string message, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0);
		void Information(string message, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0);
		void Trace(string message, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0);
		void Warning(string message, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0);
		void Error(string message, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0);
		/// <summary>
		/// Error and FatalError each have two overloads that differ only in the first argument, so
		/// passing an Exception selects this overload rather than the string one.
		/// </summary>
		void Error(Exception exception, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0);
		void FatalError(string message, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0);
		void FatalError(Exception exception, object[] objects = null, [CallerMemberName] string callerName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0);

		/// <summary>
		/// The params array lets callers pass any number of attachments, including none, after the
		/// optional dictionary.
		/// </summary>
		void TrackError(Exception exception, IDictionary<string, string> parameters = null, params AttachmentLog[] attachmentLog);
		/// <summary>
		/// Each parameter is a named tuple, so a call can write TrackEvent("name", ("Key", value))
		/// without building a dictionary.
		/// </summary>
		void TrackEvent(string name, params (string Key, object Value)[] parameters);
	}
}
