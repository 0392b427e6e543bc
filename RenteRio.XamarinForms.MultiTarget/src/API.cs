/*
 * Gives shared code static access to device features. Every member forwards to one ICustomRenderer
 * held in a static field, and the nested Display class reaches the same instance for bar styling
 * and sizes. Nothing is cached here, so each property read asks the platform again. Display.On
 * picks a per-platform value and supplies the platform factor in FontScaling.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using RenteRio.XamarinForms.Printing;
using Symbol.XamarinEMDK.Barcode;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RenteRio.XamarinForms.MultiTarget
{
    public static class API
    {
        /// <summary>
        /// One CustomRenderer is created when API is first used and is reused by every call here
        /// and in Display.
        /// </summary>
        private static ICustomRenderer cs = new CustomRenderer();

        public static void ShowToast(string message, bool longDuration = true)
        {
            cs.ShowToast(message, longDuration);
        }

        public static void GetStream(string fileName)
        {
            cs.GetStream(fileName);
        }

        public static string FullModelName
        {
            get
            {
                // Joins the two values with a single space, reading each one afresh. For
                // manufacturer "M" and model "X1" the result is "M X1".
                return String.Join(" ", Manufacturer, ModelName);
            }
        }

        public static string Manufacturer
        {
            get
            {
                return cs.GetManufacturer();
            }
        }

        public static string ModelName
        {
            get
            {
                return cs.GetModelName();
            }
        }

        /// <summary>
        /// Each read builds a new collection from the bonded devices. Later changes to pairing are
        /// not reflected in a collection already handed out.
        /// </summary>
        public static ObservableCollection<BluetoothPairedDevice> BluetoothPairedDevices
        {
            get
            {
                return cs.GetBluetoothPairedDevices();
            }
        }

        /// <summary>
        /// Returns null when the current activity's direct base class is not ZebraActivity or it
        /// has no scanner list, so callers must check before use.
        /// </summary>
        public static List<string> ScanDevices
        {
            get
            {
                return cs.GetScanDevices();
            }
        }

        public static void ActivateScanDevice(string deviceName)
        {
            cs.ActivateScanDevice(deviceName);
        }

        public static void DisableScanDevice()
        {
            cs.DisableScanDevice();
        }

        /// <summary>
        /// Calls ForseCloseKeyboard and so closes the keyboard.
        /// </summary>
        public static void ForceCloseKeyboard(VisualElement view)
        {
            cs.ForseCloseKeyboard(view);
        }

        /// <summary>
        /// Does the same forwarding as ForceCloseKeyboard, so both names reach one implementation.
        /// </summary>
        public static void ForseCloseKeyboard(VisualElement view)
        {
            cs.ForseCloseKeyboard(view);
        }

        /// <summary>
        /// On Android versions before 12 this completes with Granted at once, without showing any
        /// prompt.
        /// </summary>
        public static Task<PermissionStatus> RequestBluetoothPermissions()
        {
            return cs.RequestBluetoothPermissions();
        }

        public static bool IsLocationEnabled
        {
            get
            {
                return cs.IsLocationEnabled();
            }
        }

        /// <summary>
        /// False whenever location as a whole is off. On Android before 9 it is true whenever
        /// location is on, because the GPS provider is not queried there.
        /// </summary>
        public static bool IsGpsEnabled
        {
            get
            {
                return cs.IsGpsEnabled();
            }
        }

        public static void OpenBluetoothSettings()
        {
            cs.OpenBluetoothSettings();
        }

        public static void OpenLocationSettings()
        {
            cs.OpenLocationSettings();
        }

        public static bool IsBluetoothEnabled
        {
            get
            {
                return cs.IsBluetoothEnabled();
            }
        }

        public static void StartDateSettings()
        {
            cs.StartDateSettings();
        }

        public static void StartSettings()
        {
            cs.StartSettings();
        }

        public static class Display
        {
            public static Thickness SafeArea
            {
                get
                {
                    return API.cs.GetSafeArea();
                }
            }

            public static void SetFullScreenMode(bool value)
            {
                API.cs.SetFullScreenMode(value);
            }

            public static void SetLightStatusBar(bool value)
            {
                API.cs.SetLightStatusBar(value);
            }

            public static void SetStatusBarColor(Xamarin.Forms.Color color)
            {
                API.cs.SetStatusBarColor(color);
            }

            /// <summary>
            /// Forwards to SetLightNavigationBar, so it changes the navigation bar flag.
            /// </summary>
            public static void SetLightNavigationBar(bool value)
            {
                API.cs.SetLightNavigationBar(value);
            }

            public static void SetTranslucentBars(bool value)
            {
                API.cs.SetTranslucentBars(value);
            }

            public static double TitleBarHeight
            {
                get
                {
                    return API.cs.GetTitleBarHeight();
                }
            }

            public static double LargeTitleBarHeight
            {
                get
                {
                    return API.cs.GetLargeTitleBarHeight();
                }
            }

            /// <summary>
            /// Multiplies the system sp-to-dp ratio by 0.9 on Android and by 1 on iOS, so a ratio
            /// of 1.2 gives 1.08 on Android. On any other platform, On throws
            /// PlatformNotSupportedException.
            /// </summary>
            public static double FontScaling
            {
                get
                {
                    return API.cs.GetFontScaling() * On(0.9, 1);
                }
            }

            /// <summary>
            /// Chooses by Device.RuntimePlatform and throws PlatformNotSupportedException for every
            /// platform other than Android and iOS.
            /// </summary>
            public static T On<T>(T android, T iOS)
            {
                switch (Xamarin.Forms.Device.RuntimePlatform)
                {
                    case Xamarin.Forms.Device.Android:
                        return android;
                    case Xamarin.Forms.Device.iOS:
                        return iOS;
                    default:
                        throw new System.PlatformNotSupportedException();
                }
            }
        }
    }
}
