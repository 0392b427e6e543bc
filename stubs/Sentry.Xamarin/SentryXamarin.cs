// Stand-in for Sentry.Xamarin (SentryXamarin.Init, SentryXamarinOptions, AddXamarinFormsIntegration)
// on the served Sentry package. Nothing leaves this machine: every envelope Sentry would send is
// written as a file to a local folder (SENTRY_XAMARIN_EVENTS_DIR, else the user's local
// application data under Sentry.Xamarin/events).
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Sentry.Extensibility;
using Sentry.Protocol.Envelopes;

namespace Sentry
{
    public class SentryXamarinOptions : SentryOptions
    {
        /// <summary>There is no screen to take a picture of here, so no screenshot is attached.</summary>
        public bool AttachScreenshots { get; set; }

        internal bool XamarinFormsIntegration { get; set; }
    }

    public static class SentryXamarin
    {
        public const string EventsDirVariable = "SENTRY_XAMARIN_EVENTS_DIR";

        public static IDisposable Init(Action<SentryXamarinOptions> configureOptions)
        {
            var options = new SentryXamarinOptions();
            configureOptions?.Invoke(options);
            options.Transport = new LocalFolderTransport(options);
            if (options.XamarinFormsIntegration)
                options.AddEventProcessor(new XamarinFormsEventProcessor());
            return SentrySdk.Init(options);
        }

        internal static string EventsDirectory
            => Environment.GetEnvironmentVariable(EventsDirVariable) is { Length: > 0 } dir
                ? dir
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Sentry.Xamarin", "events");
    }

    public static class SentryXamarinOptionsExtensions
    {
        /// <summary>Events then name the Xamarin.Forms page shown when they were captured.</summary>
        public static void AddXamarinFormsIntegration(this SentryXamarinOptions options) => options.XamarinFormsIntegration = true;
    }

    /// <summary>Writes each envelope to its own file in the events folder.</summary>
    internal sealed class LocalFolderTransport : ITransport
    {
        readonly SentryOptions options;

        public LocalFolderTransport(SentryOptions options) { this.options = options; }

        public async Task SendEnvelopeAsync(Envelope envelope, CancellationToken cancellationToken = default)
        {
            var dir = SentryXamarin.EventsDirectory;
            Directory.CreateDirectory(dir);
            var id = envelope.TryGetEventId()?.ToString() ?? Guid.NewGuid().ToString("N");
            var path = Path.Combine(dir, $"{DateTime.UtcNow:yyyyMMddHHmmssfff}-{id}.envelope");
            await using var file = File.Create(path);
            await envelope.SerializeAsync(file, options.DiagnosticLogger, cancellationToken).ConfigureAwait(false);
        }
    }

    internal sealed class XamarinFormsEventProcessor : ISentryEventProcessor
    {
        public SentryEvent Process(SentryEvent @event)
        {
            var app = Xamarin.Forms.Application.Current;
            var page = app?.MainPage;
            if (page != null)
            {
                var navigation = page.Navigation;
                if (navigation?.ModalStack.Count > 0)
                    page = navigation.ModalStack[navigation.ModalStack.Count - 1];
                else if (navigation?.NavigationStack.Count > 0)
                    page = navigation.NavigationStack[navigation.NavigationStack.Count - 1];
                @event.SetTag("xamarin.forms.page", page.GetType().FullName);
            }
            return @event;
        }
    }
}
