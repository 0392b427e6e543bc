// Stand-in for the Android platform services of Xamarin.Forms (Xamarin.Forms.Platform.Android):
// the main-thread dispatcher (the Android stand-in's main looper), timers, the animation ticker,
// named font sizes, device info, system styles and the app's file store. Nothing is drawn, so a
// view measures as its requested size; streams are fetched from this machine only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Util;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>Runs code on the main looper's thread; where the host has prepared none, at once.</summary>
    internal static class MainThread
    {
        public static bool IsMainThread => Looper.MainLooper == null || Looper.MainLooper.IsCurrentThread;

        public static void Post(Action action, long delayMillis = 0)
        {
            var main = Looper.MainLooper;
            if (main != null)
            {
                new Handler(main).PostDelayed(action, delayMillis);
                return;
            }
            if (delayMillis <= 0)
                action();
            else
                Task.Delay(TimeSpan.FromMilliseconds(delayMillis)).ContinueWith(_ => action(), TaskScheduler.Default);
        }
    }

    internal sealed class AndroidPlatformServices : IPlatformServices
    {
        static readonly HttpClient http = new HttpClient();
        readonly Context context;

        public AndroidPlatformServices(Context context) { this.context = context; }

        public bool IsInvokeRequired => !MainThread.IsMainThread;

        /// <summary>
        /// In this stub the theme is always Light; Xamarin.Forms on Android reads the night-mode
        /// bits of the current configuration, so this stub never reports a dark theme.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => MainThread.Post(action);

        public Ticker CreateTicker() => new AndroidTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            var hash = MD5.HashData(Encoding.UTF8.GetBytes(input));
            var sb = new StringBuilder(hash.Length * 2);
            foreach (var b in hash)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Default:
                    return typeof(Entry).IsAssignableFrom(targetElementType) || typeof(Editor).IsAssignableFrom(targetElementType)
                           || typeof(SearchBar).IsAssignableFrom(targetElementType) ? 18 : 14;
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Title: return 24;
                default: throw new ArgumentOutOfRangeException(nameof(size));
            }
        }

        /// <summary>
        /// Every name gives Color.Default here, while the real Android platform services look the
        /// name up among Android's system colours.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>Only this machine is reachable; any other host fails as with no network.</summary>
        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            if (!uri.IsLoopback)
                throw new HttpRequestException($"Unable to resolve host \"{uri.Host}\": no network");
            var response = await http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            if (response.StatusCode != HttpStatusCode.OK)
                return null;
            return await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false);
        }

        public IIsolatedStorageFile GetUserStoreForApplication()
            => new FolderStore(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), context.PackageName ?? "app", "files"));

        public void OpenUriAction(Uri uri)
            => context.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri.ToString())));

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            void Tick()
            {
                if (callback())
                    MainThread.Post(Tick, (long)interval.TotalMilliseconds);
            }
            MainThread.Post(Tick, (long)interval.TotalMilliseconds);
        }

        public void QuitApplication() => Console.WriteLine("[Xamarin.Forms] Platform doesn't implement QuitApp");

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            => new SizeRequest(new Size(Math.Max(0, view.WidthRequest), Math.Max(0, view.HeightRequest)));
    }

    /// <summary>Signals animations every 16 ms on the main thread while any runs.</summary>
    internal sealed class AndroidTicker : Ticker
    {
        Timer timer;

        protected override void EnableTimer()
            => timer = new Timer(_ => MainThread.Post(() => SendSignals()), null, 16, 16);

        protected override void DisableTimer()
        {
            timer?.Dispose();
            timer = null;
        }
    }

    internal sealed class AndroidDeviceInfo : DeviceInfo
    {
        readonly DisplayMetrics metrics;

        public AndroidDeviceInfo(DisplayMetrics metrics)
        {
            this.metrics = metrics;
            CurrentOrientation = metrics.HeightPixels >= metrics.WidthPixels ? DeviceOrientation.Portrait : DeviceOrientation.Landscape;
        }

        public override Size PixelScreenSize => new Size(metrics.WidthPixels, metrics.HeightPixels);

        public override Size ScaledScreenSize => new Size(metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density);

        public override double ScalingFactor => metrics.Density;
    }

    /// <summary>The device styles (Device.Styles keys) in the sizes of the Android text appearances.</summary>
    internal sealed class ResourcesProvider : ISystemResourcesProvider
    {
        ResourceDictionary dictionary;

        public IResourceDictionary GetSystemResources()
        {
            if (dictionary != null)
                return dictionary;
            dictionary = new ResourceDictionary();
            void Add(string key, double size)
            {
                var style = new Style(typeof(Label));
                style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = size });
                dictionary[key] = style;
            }
            Add(Device.Styles.TitleStyleKey, 24);
            Add(Device.Styles.SubtitleStyleKey, 16);
            Add(Device.Styles.BodyStyleKey, 16);
            Add(Device.Styles.CaptionStyleKey, 12);
            Add(Device.Styles.ListItemTextStyleKey, 16);
            Add(Device.Styles.ListItemDetailTextStyleKey, 14);
            return dictionary;
        }
    }

    /// <summary>The app's private files folder.</summary>
    internal sealed class FolderStore : IIsolatedStorageFile
    {
        readonly string root;

        public FolderStore(string root) { this.root = root; }

        string Full(string path) => Path.Combine(root, path);

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Full(path));
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access)
            => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Full(path)));
            return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }
}
