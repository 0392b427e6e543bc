/*
 * Android implementation behind API. It answers permission, Bluetooth, location and
 * device-identity queries, opens system settings screens, shows toasts, shows and hides the soft
 * keyboard, styles the status and navigation bars, and drives the ZebraActivity scanner. The
 * activity and context are fetched from Xamarin.Essentials on every access, so each call acts on
 * whatever activity is current at that moment. Pixel sizes from system resources are divided by
 * display density to give dp, with fixed fallbacks when a resource is missing.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.Res;
using Android.Locations;
using Android.OS;
using Android.Provider;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using Application = Android.App.Application;
using Color = Android.Graphics.Color;
using RenteRio.XamarinForms.Printing;
using RenteRio.XamarinForms.MultiTarget.Platforms;
using System.Linq;
using System.Collections.ObjectModel;
using Symbol.XamarinEMDK.Barcode;
using Rect = Android.Graphics.Rect;
using Xamarin.Essentials;
using Xamarin.Forms.Platform.Android;

namespace RenteRio.XamarinForms.MultiTarget
{
    class CustomRenderer : ICustomRenderer
    {
        /// <summary>
        /// Read from Xamarin.Essentials on every access rather than stored, so each call uses the
        /// activity that is current at that moment.
        /// </summary>
        Activity CurrentActivity
        {
            get { return Xamarin.Essentials.Platform.CurrentActivity; }
        }

        Context Context
        {
            get { return Xamarin.Essentials.Platform.AppContext; }
        }

        /// <summary>
        /// Bluetooth runtime permissions exist only from Android 12 (API S), so older versions
        /// report Granted without asking.
        /// </summary>
        public async Task<PermissionStatus> RequestBluetoothPermissions()
        {
            PermissionStatus result = PermissionStatus.Granted;

            if (Build.VERSION.SdkInt >= BuildVersionCodes.S)
            {
                result = await Permissions.RequestAsync<BluetoothConnectPermission>();
            }

            return result;
        }

        public bool IsLocationEnabled()
        {
            bool result = true;

            // From Android 9 the LocationManager flag is used. Earlier versions read the secure
            // LocationMode setting and treat any value other than Off as enabled.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.P)
            {
                var locationManager = (LocationManager)Context.GetSystemService(Context.LocationService);
                result = locationManager.IsLocationEnabled;
            }
            else
            {
                result = Android.Provider.Settings.Secure.GetInt(Context.ContentResolver, Android.Provider.Settings.Secure.LocationMode) != (int)LocationMode.Off;
            }

            return result;
        }

        public bool IsGpsEnabled()
        {
            if (!IsLocationEnabled())
                return false;

            bool result = true;

            // Below Android 9 no provider check is made, so the result stays true once location is
            // on.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.P)
            {
                var locationManager = (LocationManager)Context.GetSystemService(Context.LocationService);
                result = locationManager.IsProviderEnabled(LocationManager.GpsProvider);
            }

            return result;
        }

        public bool IsBluetoothEnabled()
        {
            var defaultAdapter = BluetoothAdapter.DefaultAdapter;
            return defaultAdapter.IsEnabled;
        }

        public void OpenBluetoothSettings()
        {
            Intent intentOpenBluetoothSettings = new Intent();

            intentOpenBluetoothSettings.SetAction(Android.Provider.Settings.ActionBluetoothSettings);

            CurrentActivity.StartActivity(intentOpenBluetoothSettings);
        }

        public void OpenLocationSettings()
        {
            CurrentActivity.StartActivity(new Intent(Android.Provider.Settings.ActionLocationSourceSettings));
        }

        /// <summary>
        /// Never returns null: with no adapter or no bonded set the collection is simply empty.
        /// Each call builds a fresh copy that holds only each device's name and address.
        /// </summary>
        public ObservableCollection<BluetoothPairedDevice> GetBluetoothPairedDevices()
        {
            var oBtAdapter = BluetoothAdapter.DefaultAdapter;

            var res = new ObservableCollection<BluetoothPairedDevice>();

            if (oBtAdapter != null)
            {
                var lstPairedDevices = oBtAdapter.BondedDevices;

                if (lstPairedDevices != null)
                {
                    foreach (var oDevice in lstPairedDevices)
                    {
                        res.Add(new BluetoothPairedDevice { Name = oDevice.Name, Address = oDevice.Address });
                    }
                }
            }

            return res;
        }

        public string GetManufacturer()
        {
            return Build.Manufacturer;
        }

        public string GetModelName()
        {
            return Build.Model;
        }
        public System.IO.Stream GetStream(string fileName)
        {
            // Opens a file from the app's assets through the current activity. Whoever keeps the
            // returned stream is responsible for disposing it.
            return CurrentActivity.Assets.Open(fileName);
        }

        public void ShowToast(string message, bool longDuration)
        {
            // Uses the application context, so the toast is not tied to the current activity.
            Toast.MakeText(Application.Context, message, longDuration ? ToastLength.Long : ToastLength.Short).Show();
        }

        /// <summary>
        /// Converts 1 sp and 1 dp to pixels and divides them, which gives the user's font scale. At
        /// density 2 with font scale 1.15, 2.3 px / 2 px = 1.15.
        /// </summary>
        public double GetFontScaling()
        {
            var unaffected = TypedValue.ApplyDimension(ComplexUnitType.Dip, 1, Context.Resources.DisplayMetrics);
            var affected = TypedValue.ApplyDimension(ComplexUnitType.Sp, 1, Context.Resources.DisplayMetrics);

            return affected / unaffected;
        }

        public double GetLargeTitleBarHeight()
        {
            return 96;
        }

        public Xamarin.Forms.Thickness GetSafeArea()
        {
            // The top inset is the status bar height and the bottom inset is the navigation bar
            // height, both in dp; left and right are always 0.
            return new Xamarin.Forms.Thickness(0, TopSystemBarHeight, 0, BottomSystemBarHeight);
        }

        public double GetTitleBarHeight()
        {
            // ActionBarSize is read in pixels and divided by density to give dp, so 112 px at
            // density 2 gives 56. The attribute array is recycled after its single read.
            var styledAttributes = Context.Theme.ObtainStyledAttributes(new int[] { Android.Resource.Attribute.ActionBarSize });
            float value = styledAttributes.GetDimension(0, 0) / Context.Resources.DisplayMetrics.Density;
            styledAttributes.Recycle();

            // A zero result, as when the theme does not resolve the attribute and the default of 0
            // is used, falls back to 56.
            if (Math.Abs(value) < float.Epsilon)
                return 56.0;
            return value;
        }

        public void SetFullScreenMode(bool value)
        {
            // Setting ORs all six flags into the decor view's visibility and clearing masks them
            // out, so unrelated visibility bits are kept either way.
            var flags = (StatusBarVisibility)(SystemUiFlags.ImmersiveSticky | SystemUiFlags.LowProfile | SystemUiFlags.Fullscreen | SystemUiFlags.LayoutStable | SystemUiFlags.LayoutHideNavigation | SystemUiFlags.LayoutFullscreen);
            if (value)
                CurrentActivity.Window.DecorView.SystemUiVisibility |= flags;
            else
                CurrentActivity.Window.DecorView.SystemUiVisibility &= ~flags;

        }

        public void SetLightNavigationBar(bool value)
        {
            var flags = (StatusBarVisibility)SystemUiFlags.LightNavigationBar;
            // A true value clears LightNavigationBar and false sets it. SetLightStatusBar below
            // follows the same pattern for LightStatusBar.
            if (value)
                CurrentActivity.Window.DecorView.SystemUiVisibility &= ~flags;
            else
                CurrentActivity.Window.DecorView.SystemUiVisibility |= flags;
        }

        public void SetLightStatusBar(bool value)
        {
            var flags = (StatusBarVisibility)SystemUiFlags.LightStatusBar;
            if (value)
                CurrentActivity.Window.DecorView.SystemUiVisibility &= ~flags;
            else
                CurrentActivity.Window.DecorView.SystemUiVisibility |= flags;
        }

        public void SetStatusBarColor(Xamarin.Forms.Color color)
        {
            CurrentActivity.Window.SetStatusBarColor(color.ToAndroid());
        }

        public void SetTranslucentBars(bool value)
        {
            var transtarnslucentStatusFlag = WindowManagerFlags.TranslucentStatus | WindowManagerFlags.TranslucentNavigation;
            var drawsSystemBarBackgroundsFlag = WindowManagerFlags.DrawsSystemBarBackgrounds;
            // The two flag groups are swapped. Translucent bars drop DrawsSystemBarBackgrounds;
            // opaque bars take it back while the translucent status and navigation flags are
            // cleared.
            if (value)
            {
                CurrentActivity.Window.AddFlags(transtarnslucentStatusFlag);
                CurrentActivity.Window.ClearFlags(drawsSystemBarBackgroundsFlag);
            }
            else
            {
                CurrentActivity.Window.AddFlags(drawsSystemBarBackgroundsFlag);
                CurrentActivity.Window.ClearFlags(transtarnslucentStatusFlag);
            }
        }

        /// <summary>
        /// Status bar height in dp from the system dimen resource, or 24 when the resource is not
        /// found.
        /// </summary>
        double TopSystemBarHeight => GetSizeFromIndentifier("status_bar_height", 24);

        /// <summary>
        /// The bottom inset is 0 whenever the navigation bar is judged hidden. Otherwise it is the
        /// system dimen in dp, or 48 if that resource is absent.
        /// </summary>
        double BottomSystemBarHeight => IsNavigationBarVisible
                ? GetSizeFromIndentifier("navigation_bar_height", 48)
            : 0;

        bool IsNavigationBarVisible
        {
            get
            {
                var fp = Build.Fingerprint;
                // Builds whose fingerprint contains "vbox" or "generic" are always treated as
                // showing a navigation bar. Otherwise the system config_showNavigationBar flag
                // decides, and a missing flag means false.
                if (fp.Contains("vbox") || fp.Contains("generic"))
                    return true;

                return GetBooleanFromIdentifier("config_showNavigationBar");
            }
        }

        double GetSizeFromIndentifier(string name, double defaultValue)
        {
            // GetIdentifier returns 0 for an unknown name, which selects the default. Found sizes
            // are pixels divided by density, so 63 px at density 2.625 gives 24 dp.
            int id = Context.Resources.GetIdentifier(name, "dimen", "android");
            if (id != 0)
                return Context.Resources.GetDimensionPixelSize(id) / Context.Resources.DisplayMetrics.Density;
            else
                return defaultValue;
        }

        bool GetBooleanFromIdentifier(string name)
        {
            int id = Context.Resources.GetIdentifier(name, "bool", "android");
            // The && keeps GetBoolean from being called with id 0.
            return id != 0 && Context.Resources.GetBoolean(id);
        }

        public List<string> GetScanDevices()
        {
            // Only an activity whose immediate base class is ZebraActivity passes. ZebraActivity
            // itself or a deeper subclass does not, and then null is returned.
            if (CurrentActivity.GetType().BaseType == typeof(ZebraActivity))
            {
                var res = CurrentActivity as ZebraActivity;

                if (res != null && res.ScannerList != null)
                {
                    return res.ScannerList.Select(x => x.FriendlyName).ToList();
                }
            }

            return null;
        }

        public void ActivateScanDevice(string deviceName)
        {
            if (CurrentActivity.GetType().BaseType == typeof(ZebraActivity))
            {
                var activity = CurrentActivity as ZebraActivity;

                if (activity != null)
                {
                    activity.CurrentScannerFriendlyName = deviceName;
                    activity.ActivateScanner();
                }
            }
        }

        public void DisableScanDevice()
        {
            // Does nothing when the current activity fails the same direct-base-class check.
            if (CurrentActivity.GetType().BaseType == typeof(ZebraActivity))
            {
                (CurrentActivity as ZebraActivity)?.DiactivateScanner();
            }
        }

        public void ForceShowKeyBoard(Xamarin.Forms.VisualElement view)
        {
            var nView = GetNativeView(view);
            InputMethodManager imm = CurrentActivity.GetSystemService(Context.InputMethodService) as InputMethodManager;

            // Focus goes to the native view first, so the forced soft input has a target.
            nView.RequestFocus();
            imm.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.None);
        }

        public void ForseCloseKeyboard(Xamarin.Forms.VisualElement view)
        {
            var nView = GetNativeView(view);
            InputMethodManager imm = Context.GetSystemService(Context.InputMethodService) as InputMethodManager;
            // The window token is null when the element has no native view.
            var binder = nView?.WindowToken;

            imm.HideSoftInputFromWindow(binder, HideSoftInputFlags.None);
        }

        private Android.Views.View GetNativeView(Xamarin.Forms.VisualElement view)
        {
            // Returns null when no renderer has been created for the element yet; the native view
            // is then null as well.
            var renderer = Xamarin.Forms.Platform.Android.Platform.GetRenderer(view);
            return renderer?.View;
        }

        public void StartSettings()
        {
            Intent intentOpenSettings = new Intent(Android.Provider.Settings.ActionSettings);
            CurrentActivity.StartActivity(intentOpenSettings);
        }

        public void StartDateSettings()
        {
            Intent intentOpenSettings = new Intent(Android.Provider.Settings.ActionDateSettings);
            CurrentActivity.StartActivity(intentOpenSettings);
        }

    }
}
