/*
 * Log calls all go through Write, which formats the message and keeps it in a bounded in-memory
 * queue. Write then raises OnLogEvent, and for verbosities above Info it reports an error to
 * Sentry with the recent log attached. TrackError is the single path to Sentry and is gated both
 * by IsCrashesEnabled and by the SDK being enabled. The crash and analytics flags refuse to turn
 * on without a DSN or an analytics key. The Level setter copies the logging threshold onto the
 * Sentry scope level.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Diagnostics.Abstraction.Models;
using Newtonsoft.Json;
using Sentry;
using Encoding = System.Text.Encoding;
using SentryEvent = Sentry.SentryEvent;

namespace RenteRio.Diagnostics.XF
{
	internal class MobileDiagnosticsService : IDiagnosticsService
	{
		private readonly string _diagnosticsDns;
		private readonly string _analyticsKey;
		private readonly string _packageName;
		private readonly bool _useUserFeedback;

		private Guid _lastErrorId;
		private bool _isCrashesEnabled;
		private bool _isAnalyticsEnabled;

		/// <summary>
		/// Callers share this queue, and because it is a concurrent queue, logging can run from any
		/// thread; the oldest item sits at the head.
		/// </summary>
		private ConcurrentQueue<LogItem> LogMessages = new ConcurrentQueue<LogItem>();

		/// <summary>
		/// Write removes one item before adding only when the count already exceeds this value, so
		/// the queue settles at 251 items: at 250, a new item makes 251, and from then on each
		/// write dequeues one item and enqueues one.
		/// </summary>
		private int maxLogMessages = 250; 
		
		public MobileDiagnosticsService(string packageName,
										string diagnosticsDns,
										string analyticsKey,
										bool useUserFeedback,
										bool autoEnableCrashes,
										bool autoEnableAnalytic,
										DataExtraDelegate dataExtra)
		{
			_packageName = packageName;
			_useUserFeedback = useUserFeedback;
			// A missing delegate is replaced by one that returns an empty dictionary, so
			// DataExtra() can be called without null checks.
			dataExtra ??= () => new Dictionary<string, string>();
			DataExtra = dataExtra;

			_diagnosticsDns = diagnosticsDns;
			_analyticsKey = analyticsKey;

			// Because these assignments go through the setters, enabling a flag whose DSN or key
			// is blank throws ArgumentNullException out of the constructor.
			IsCrashesEnabled = autoEnableCrashes;
			IsAnalyticsEnabled = autoEnableAnalytic;
		}

		private DataExtraDelegate DataExtra { get; set; }

		/// <summary>
		/// The queue enumerates from oldest to newest, so Reverse puts the newest entry first in
		/// the text attached to errors.
		/// </summary>
		private string Log => string.Join(Environment.NewLine, LogMessages.Select(x => x.ToString()).Reverse());

		private string _logFileName => _packageName + ".diagnostics.log";
		private string _lastErrorIdFileName => _packageName + ".diagnostics.LastErrorId.log";

		private string LogErrorIdFileFullPath
		{
			get
			{
				// Creates the documents folder if it is missing, so callers can read or delete the
				// file without checking first.
				var logFilePath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

				if (!Directory.Exists(logFilePath))
					Directory.CreateDirectory(logFilePath);

				var logFileFullPath = Path.Combine(logFilePath, _lastErrorIdFileName);

				return logFileFullPath;
			}
		}

		/// <summary>
		/// Removes the last-error-id file; any failure is reported through TrackError instead of
		/// being thrown.
		/// </summary>
		private void ClearUnhandledException()
		{
			try
			{
				if (File.Exists(LogErrorIdFileFullPath))
					File.Delete(LogErrorIdFileFullPath);
			}
			catch (Exception e)
			{
				TrackError(e, DataExtra());
			}
		}

		private void Write(LogVerbosity verbosity,
							 string msg,
							 object[] objects = null,
							 [CallerMemberName] string callerName = "",
							 [CallerFilePath] string filePath = "",
							 [CallerLineNumber] int lineNumber = 0)
		{
			// Any failure while logging is swallowed, so a log call never throws into its caller.
			try
			{
				// Entries below the current Level are dropped before any formatting happens; the
				// comparison uses the enum's underlying order.
				if (Level > verbosity) return;

				var outMsg = msg;

				if (verbosity > LogVerbosity.Info)
					outMsg += $"\nFile: {filePath} Line: {lineNumber}";
				
				// Each object is appended with its type name (or NULL) and its indented JSON form,
				// followed by a dashed separator.
				if (objects?.Any() ?? false)
				{
					foreach (var obj in objects)
					{
						outMsg += $"\nObject Type :{obj?.GetType()?.Name ?? "NULL"}";
						outMsg += $"\n{JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.Indented)}\n--------------------------------------";
					}
				}

				if (LogMessages.Count() > maxLogMessages)
					LogMessages.TryDequeue(out _);

				var item = new LogItem
							 {
								 CallerName = callerName,
								 EventDateTime = DateTime.Now,
								 LogVerbosity = verbosity,
								 Message = outMsg
							 };

				System.Diagnostics.Debug.WriteLine(item.ToString());

				LogMessages.Enqueue(item);

				OnLogEvent?.Invoke(this, item);

				if (verbosity > LogVerbosity.Info) {
					var dataLog = string.Join("\n\n------ DATA LOG -----\n", new[]
																			   {
																				   $"\n{GetDeviceInformationFormatted()}\n\n{Log}"
																			   });
					// The exception carries only the bare msg. File, line and object dumps reach
					// Sentry through the attached log, which already holds this item because it
					// was enqueued above.
					TrackError(new Exception(msg), DataExtra(), new AttachmentLog(_logFileName, dataLog));
				}
			}
			catch
			{
				// ignored
			}
		}

		public event EventHandler<LogItem> OnLogEvent;

		public Guid LastErrorId
		{
			get => _lastErrorId;
			private set => _lastErrorId = value;
		}

		/// <summary>
		/// Returns a copied array sorted newest first by EventDateTime.
		/// </summary>
		public LogItem[] LogIntems => LogMessages
									 .OrderByDescending(x => x.EventDateTime)
									 .ToArray();

		public LogVerbosity Level
		{
			get => _level;
			set
			{
				_level = value;
				// Values not listed here keep Error, and Info and Debug both map to Sentry's Info
				// level. Because the initial _level is assigned directly, the Sentry scope level
				// is only set once this setter runs.
				var l = SentryLevel.Error;

				switch (value)
				{
					case LogVerbosity.Verbose:
						l = SentryLevel.Debug;

						break;
					case LogVerbosity.Fatal:
						l = SentryLevel.Fatal;

						break;
					case LogVerbosity .Error:
						l = SentryLevel.Error;

						break;
					case LogVerbosity.Info:
					case LogVerbosity.Debug:
						l = SentryLevel.Info;

						break;
					case LogVerbosity.Warning:
						l = SentryLevel.Warning;

						break;
				}

				SentrySdk.ConfigureScope(scope => { scope.Level = l; });
			}
		}

		public bool IsCrashesEnabled
		{
			get => _isCrashesEnabled;
			private set
			{
				// Only enabling is checked; disabling always succeeds.
				if(value && string.IsNullOrWhiteSpace(_diagnosticsDns))
					throw  new ArgumentNullException("Missing Diagnostic Dns");
				_isCrashesEnabled = value;
			}
		}
		public bool IsAnalyticsEnabled
		{
			get => _isAnalyticsEnabled;
			private set
			{
				if(value && string.IsNullOrWhiteSpace(_analyticsKey))
					throw  new ArgumentNullException("Missing Analytic Key");
				_isAnalyticsEnabled = value;
			}
		}

		public void EnableAnalytics() => IsAnalyticsEnabled = true;

		public void EnableCrashes() => IsCrashesEnabled = true;

		public void EnableAll()
		{
			// Analytics is enabled first, so a blank analytics key throws before crash reporting
			// is switched on.
			EnableAnalytics();
			EnableCrashes();
		}


		public void DisableAnalytics() => IsAnalyticsEnabled = false;

		public void DisableCrashes() => IsCrashesEnabled = false;

		public void DisableAll()
		{
			DisableCrashes();
			DisableAnalytics();
		}


		/// <summary>
		/// Throws a managed exception through the Sentry SDK to exercise crash capture.
		/// </summary>
		public void GenerateTestCrash() => SentrySdk.CauseCrash(CrashType.Managed);

		public void SendUserFeedback(UserFeedbackConfirmation confirmation, string userId, string message)
		{
		}

		public void Error(string message, object[] objects = null, [CallerMemberName] string callerName = "",
						  [CallerFilePath] string filePath = "",
						  [CallerLineNumber] int lineNumber = 0)
			=> Write(LogVerbosity.Error, message, objects, callerName, filePath, lineNumber);

		public void Error(Exception exception, object[] objects = null, [CallerMemberName] string callerName = "",
						  [CallerFilePath] string filePath = "",
						  [CallerLineNumber] int lineNumber = 0)
			=> Write(LogVerbosity.Error, exception.ToString(), objects, callerName, filePath, lineNumber);

		public void FatalError(string message, object[] objects = null, [CallerMemberName] string callerName = "",
							   [CallerFilePath] string filePath = "",
							   [CallerLineNumber] int lineNumber = 0)
			=> Write(LogVerbosity.Fatal, message, objects, callerName, filePath, lineNumber);

		public void FatalError(Exception exception, object[] objects = null, [CallerMemberName] string callerName = "",
							   [CallerFilePath] string filePath = "",
							   [CallerLineNumber] int lineNumber = 0)
			=> Write(LogVerbosity.Fatal, exception.ToString(), objects, callerName, filePath, lineNumber);

		public void Trace(string message, object[] objects = null, [CallerMemberName] string callerName = "",
						  [CallerFilePath] string filePath = "",
						  [CallerLineNumber] int lineNumber = 0)
			=> Write(LogVerbosity.Info, message, objects, callerName, filePath, lineNumber);

		public void Warning(string message, object[] objects = null, [CallerMemberName] string callerName = "",
							[CallerFilePath] string filePath = "",
							[CallerLineNumber] int lineNumber = 0)
			=> Write(LogVerbosity.Warning, message, objects, callerName, filePath, lineNumber);

		public void Information(string message, object[] objects = null, [CallerMemberName] string callerName = "",
								[CallerFilePath] string filePath = "",
								[CallerLineNumber] int lineNumber = 0)
			=> Write(LogVerbosity.Debug, message, objects, callerName, filePath, lineNumber);

		public void Debug(string message, object[] objects = null, [CallerMemberName] string callerName = "",
						  [CallerFilePath] string filePath = "",
						  [CallerLineNumber] int lineNumber = 0)
			=> Write(LogVerbosity.Verbose, message, objects, callerName, filePath, lineNumber);

		/// <summary>
		/// Returns true when the last-error-id file exists and loads its GUID into LastErrorId;
		/// Guid.Parse throws FormatException if the file holds anything else.
		/// </summary>
		public bool HasCrashedInLastSessionAsync()
		{
			if (!File.Exists(LogErrorIdFileFullPath))
				return false;

			LastErrorId = Guid.Parse(File.ReadAllText(LogErrorIdFileFullPath));

			return true;
		}

		public void TrackEvent(string name, params (string Key, object Value)[] parameters)
		{

		}

		private LogVerbosity _level = LogVerbosity.Info;

		public void TrackError(Exception exception,
							   IDictionary<string, string> parameters = null,
							   params AttachmentLog[] attachmentLog)
		{
			// Both checks return silently: here when crashes are disabled, and inside the try when
			// the Sentry SDK is not initialized.
			if (!IsCrashesEnabled) return;

			try
			{
				if(!SentrySdk.IsEnabled) return;

				// Null parameters fall back to the extra-data delegate, so each event carries
				// those values.
				if (parameters is null)
					parameters = DataExtra();

				var id = SentrySdk.CaptureException(exception,
													scope =>
													{
														foreach (var attachment in attachmentLog) 
														{
															// The content is encoded as ASCII, so every
															// non-ASCII character becomes a question mark in the
															// attachment.
															scope.AddAttachment(
																				Encoding.ASCII.GetBytes(attachment.Content),
																				attachment.FileName,
																				AttachmentType.Default);
														}

														foreach (var (key, value) in parameters) {
															scope.SetExtra( key, value );
														}
													});
				// Records the Sentry event id so the last reported error can be referred to later.
				LastErrorId = id;
			}
			catch { }
		}

		protected string GetDeviceInformationFormatted()
		{
			// Each DataExtra entry becomes a "key: value" line between banner rows; Write puts
			// this block at the head of the log attached to errors.
			var list = DataExtra().Select(x => x.Key + ": " + x.Value).ToArray();

			var content = string.Join("\n",
									  "====================================================================",
									  "===================== ADDITIOMAL INFORMATION ===========================",
									  "====================================================================",
									  string.Join("\n", list),
									  "====================================================================");
			return content;
		}
	}

	/// <summary>
	/// Supplies extra key/value pairs and is called again for each reported error and each
	/// device-information block.
	/// </summary>
	public delegate Dictionary<string, string> DataExtraDelegate();
}
