// Stand-in for Android.Content, Android.Content.PM and Android.Content.Res (Mono.Android): the
// context of one fixed device (its resources, theme, assets, system services and package manager),
// and intents. Starting an intent has no other app to open here, so it is written to the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Android.Content.PM;
using Android.Content.Res;
using Android.Util;

namespace Android.Content
{
    public class Context
    {
        public const string LocationService = "location";
        public const string InputMethodService = "input_method";
        public const string BluetoothService = "bluetooth";

        static readonly Dictionary<string, object> services = new Dictionary<string, object>
        {
            [LocationService] = new Android.Locations.LocationManager(),
            [InputMethodService] = new Android.Views.InputMethods.InputMethodManager(),
        };

        static Resources.Theme theme;

        public virtual object GetSystemService(string name)
        {
            lock (services)
                return services.TryGetValue(name, out var s) ? s : null;
        }

        public virtual ContentResolver ContentResolver => ContentResolver.Instance;

        public virtual Resources Resources => Resources.System;

        public virtual Resources.Theme Theme => theme ??= Resources.NewTheme();

        public virtual AssetManager Assets => AssetManager.Instance;

        /// <summary>The package is named after the assembly of the app's activity, lower case, as the build names it by default.</summary>
        public virtual string PackageName => (Android.App.Application.PackageAssembly ?? Assembly.GetEntryAssembly())?.GetName().Name?.ToLowerInvariant();

        public virtual PackageManager PackageManager => PackageManager.Instance;

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual void StartActivity(Intent intent)
        {
            Console.WriteLine($"[Android] StartActivity {intent?.Action} {intent?.Data}");
        }
    }

    public sealed class ContentResolver
    {
        internal static readonly ContentResolver Instance = new ContentResolver();
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSendto = "android.intent.action.SENDTO";

        public Intent() { }

        public Intent(string action) { Action = action; }

        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }
    }
}

namespace Android.Net
{
    public sealed class Uri
    {
        readonly string value;

        Uri(string value) { this.value = value; }

        public static Uri Parse(string uriString) => new Uri(uriString ?? throw new ArgumentNullException(nameof(uriString)));

        public override string ToString() => value;
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3
    }

    [Flags]
    public enum ConfigChanges
    {
        Mcc = 1, Mnc = 2, Locale = 4, Touchscreen = 8, Keyboard = 16, KeyboardHidden = 32, Navigation = 64,
        Orientation = 128, ScreenLayout = 256, UiMode = 512, ScreenSize = 1024, SmallestScreenSize = 2048,
        Density = 4096, LayoutDirection = 8192, FontScale = 1073741824
    }

    public class PackageInfo
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public long LongVersionCode { get; set; }
    }

    /// <summary>Every permission is granted on this device.</summary>
    public class PackageManager
    {
        internal static readonly PackageManager Instance = new PackageManager();

        public virtual Permission CheckPermission(string permName, string packageName) => Permission.Granted;

        /// <summary>The version of the app's package is that of its activity's assembly.</summary>
        public virtual PackageInfo GetPackageInfo(string packageName, int flags)
        {
            var version = (Android.App.Application.PackageAssembly ?? Assembly.GetEntryAssembly())?.GetName().Version ?? new Version(1, 0);
            return new PackageInfo
            {
                PackageName = packageName,
                VersionName = version.ToString(version.Build >= 0 ? 3 : 2),
                LongVersionCode = Math.Max(0, version.Revision)
            };
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>The fixed display and system resources of the device: 720x1280 at 320 dpi.</summary>
    public class Resources
    {
        internal static readonly Resources System = new Resources();

        // android:dimen/status_bar_height, android:dimen/navigation_bar_height, android:bool/config_showNavigationBar
        static readonly Dictionary<(string type, string name), int> ids = new Dictionary<(string, string), int>
        {
            [("dimen", "status_bar_height")] = 0x01050010,
            [("dimen", "navigation_bar_height")] = 0x01050012,
            [("bool", "config_showNavigationBar")] = 0x01110046,
        };

        static readonly Dictionary<int, int> dimensionsPx = new Dictionary<int, int>
        {
            [0x01050010] = 48,
            [0x01050012] = 96,
        };

        static readonly Dictionary<int, bool> booleans = new Dictionary<int, bool>
        {
            [0x01110046] = true,
        };

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics
        {
            WidthPixels = 720, HeightPixels = 1280, Density = 2f, ScaledDensity = 2f, DensityDpi = 320, Xdpi = 320f, Ydpi = 320f
        };

        public int GetIdentifier(string name, string defType, string defPackage)
            => defPackage == "android" && ids.TryGetValue((defType, name), out var id) ? id : 0;

        public int GetDimensionPixelSize(int id)
            => dimensionsPx.TryGetValue(id, out var px) ? px : throw new NotFoundException("Resource ID #0x" + id.ToString("x"));

        public bool GetBoolean(int id)
            => booleans.TryGetValue(id, out var b) ? b : throw new NotFoundException("Resource ID #0x" + id.ToString("x"));

        public Theme NewTheme() => new Theme(this);

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }

        /// <summary>The app theme: its action bar is 56 dp high.</summary>
        public class Theme
        {
            readonly Resources resources;

            internal Theme(Resources resources) { this.resources = resources; }

            public TypedArray ObtainStyledAttributes(int[] attrs)
            {
                var values = new float?[attrs.Length];
                for (int i = 0; i < attrs.Length; i++)
                    if (attrs[i] == Android.Resource.Attribute.ActionBarSize)
                        values[i] = 56 * resources.DisplayMetrics.Density;
                return new TypedArray(values);
            }
        }
    }

    public class TypedArray
    {
        readonly float?[] values;
        bool recycled;

        internal TypedArray(float?[] values) { this.values = values; }

        public float GetDimension(int index, float defValue)
        {
            if (recycled)
                throw new InvalidOperationException("Cannot make calls to a recycled instance!");
            return values[index] ?? defValue;
        }

        public void Recycle() => recycled = true;
    }

    /// <summary>The app's assets: files under Assets/ beside the program.</summary>
    public class AssetManager
    {
        internal static readonly AssetManager Instance = new AssetManager();

        public Stream Open(string fileName)
        {
            var path = Path.Combine(AppContext.BaseDirectory, "Assets", fileName);
            if (!File.Exists(path))
                throw new FileNotFoundException(fileName);
            return File.OpenRead(path);
        }
    }
}
