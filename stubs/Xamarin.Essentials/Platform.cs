// Stand-in for Xamarin.Essentials Platform, AppInfo, DeviceInfo, Email, Launcher and
// PhoneDialer (Android build): answers come from the Android stand-in (package, Build values) and
// actions start the intent Android would start.
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }

        public static Context AppContext => Android.App.Application.Context;

        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;

        internal static void Start(Intent intent) => (CurrentActivity ?? AppContext).StartActivity(intent);
    }

    public static class AppInfo
    {
        public static string PackageName => Platform.AppContext.PackageName;

        public static string VersionString => Platform.AppContext.PackageManager.GetPackageInfo(PackageName, 0).VersionName;

        public static string BuildString => Platform.AppContext.PackageManager.GetPackageInfo(PackageName, 0).LongVersionCode.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>Opens the app's page in the system settings.</summary>
        public static void ShowSettingsUI()
            => Platform.Start(new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings, Android.Net.Uri.Parse("package:" + PackageName)));
    }

    public readonly struct DeviceIdiom : IEquatable<DeviceIdiom>
    {
        readonly string name;

        DeviceIdiom(string name) { this.name = name; }

        public static DeviceIdiom Phone { get; } = new DeviceIdiom("Phone");
        public static DeviceIdiom Tablet { get; } = new DeviceIdiom("Tablet");

        public bool Equals(DeviceIdiom other) => name == other.name;
        public override bool Equals(object obj) => obj is DeviceIdiom other && Equals(other);
        public override int GetHashCode() => name?.GetHashCode() ?? 0;
        public override string ToString() => name ?? string.Empty;
    }

    public static class DeviceInfo
    {
        public static string Model => Build.Model;

        public static string Manufacturer => Build.Manufacturer;

        public static string VersionString => Build.VERSION.Release;

        /// <summary>A tablet has a smallest width of 600 dp or more, as Essentials decides on Android.</summary>
        public static DeviceIdiom Idiom
        {
            get
            {
                // This stub only ever returns Phone or Tablet. Essentials on Android first checks
                // the UI mode and reports TV or Watch for those devices, and only then falls back
                // to the 600 dp smallest-width test for Tablet or Phone.
                var m = Platform.AppContext.Resources.DisplayMetrics;
                return Math.Min(m.WidthPixels, m.HeightPixels) / m.Density >= 600 ? DeviceIdiom.Tablet : DeviceIdiom.Phone;
            }
        }
    }

    public static class Email
    {
        public static Task ComposeAsync(string subject, string body, params string[] to)
        {
            var uri = "mailto:" + string.Join(",", to ?? Array.Empty<string>())
                      + "?subject=" + Uri.EscapeDataString(subject ?? string.Empty) + "&body=" + Uri.EscapeDataString(body ?? string.Empty);
            Platform.Start(new Intent(Intent.ActionSendto, Android.Net.Uri.Parse(uri)));
            return Task.CompletedTask;
        }
    }

    public static class Launcher
    {
        public static Task OpenAsync(string uri)
        {
            if (string.IsNullOrWhiteSpace(uri))
                throw new ArgumentNullException(nameof(uri));
            Platform.Start(new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri)));
            return Task.CompletedTask;
        }
    }

    public static class PhoneDialer
    {
        public static void Open(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
                throw new ArgumentNullException(nameof(number));
            Platform.Start(new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + number)));
        }
    }
}
