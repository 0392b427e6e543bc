/*
 * Creates the shared diagnostics service and then starts Sentry for Xamarin Forms, passing the
 * given DSN and a before-send filter. Instance is assigned first because the filter reads
 * Instance.IsCrashesEnabled on every event, so crash reporting can be switched on or off at
 * runtime without reinitializing Sentry.
 */
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Diagnostics.Abstraction.Models;
using Newtonsoft.Json;
using Sentry;

namespace RenteRio.Diagnostics.XF
{
	public static class Diagnostics
	{
		public static IDiagnosticsService Instance { get; private set; }

		public static void Initialize(string packageName, string diagnosticsDns, string analyticsKey, bool debug = false,
									  bool useUserFeedback = false, bool attachScreenshots = true,
									  bool autoEnableCrashes = true, bool autoEnableAnalytic = true,
									  DataExtraDelegate dataExtraDelegate = null)
		{
			Instance = new MobileDiagnosticsService(packageName, diagnosticsDns, analyticsKey, useUserFeedback,
													autoEnableCrashes, autoEnableAnalytic,
													dataExtraDelegate);

			SentryXamarin.Init(options =>
							   {
								   options.AddXamarinFormsIntegration();
								   options.Dsn = diagnosticsDns;
								   options.Debug = debug;
								   options.MaxBreadcrumbs = 1000;
								   options.AutoSessionTracking = true;
								   options.IsGlobalModeEnabled = true;
								   // Tracing samples one transaction in ten, while a SampleRate of
								   // 1 keeps every error event.
								   options.TracesSampleRate = 0.1;
								   options.SampleRate = 1f;
								   options.AttachScreenshots = attachScreenshots;
								   options.SetBeforeSend(beforeSend);
							   });
		}

		/// <summary>
		/// Returning null drops the event, so when crash reporting is disabled every outgoing
		/// Sentry event is suppressed.
		/// </summary>
		private static SentryEvent? beforeSend(SentryEvent @event, SentryHint hint)
			=> Instance.IsCrashesEnabled ? @event : null;
	}
}
