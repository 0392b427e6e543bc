/*
 * Base Android activity that turns keyboard-style hardware input into barcode scans. The app is
 * handed in through Initialize. DispatchKeyEvent collects key-up characters in a shared buffer
 * and, on a newline, passes the string to the IBarcodeScanner found on the displayed page or its
 * binding context.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace RenteRio.XamarinForms.MultiTarget.Platforms
{
    public class BaseActivity : FormsAppCompatActivity
    {
        protected Xamarin.Forms.Application? App;

        public void Initialize(Xamarin.Forms.Application app)
        {
            App = app;
        }

        protected Page? GetDisplayedPage()
        {
            // Picks the top modal page first, then the last page on the navigation stack, then
            // MainPage itself; Initialize must have run.
            return App!.MainPage.Navigation!.ModalStack.LastOrDefault() ?? App.MainPage.Navigation.NavigationStack.LastOrDefault() ?? App.MainPage;
        }

        /// <summary>
        /// Holds the characters of the scan in progress; ZebraActivity also clears it when a scan
        /// arrives through EMDK.
        /// </summary>
        protected System.Text.StringBuilder sb = new System.Text.StringBuilder();

        public override bool DispatchKeyEvent(KeyEvent? e)
        {
            if (e!.Flags.HasFlag(KeyEventFlags.SoftKeyboard) || e!.Flags.HasFlag(KeyEventFlags.VirtualHardKey))
            {
                return base.DispatchKeyEvent(e);
            }

            IBarcodeScanner? scanner = GetDisplayedPage() as IBarcodeScanner ?? GetDisplayedPage()?.BindingContext as IBarcodeScanner;
            if (scanner == null || !scanner.IsScanEnabled()) return base.DispatchKeyEvent(e);
            // Once an enabled scanning page is found, every hardware key event is consumed and
            // only key-up adds characters. Keys '1', '2', Enter give BarcodeFinishScan("12"); keys
            // with no Unicode character are skipped.
            if (e!.Action == KeyEventActions.Up)
            {
                Char c = (Char)e.UnicodeChar;

                if (c == '\n')
                {
                    String total = sb.ToString();
                    sb.Clear();
                    scanner.BarcodeScanning(false);
                    scanner.BarcodeFinishScan(total);
                }
                else if (c != 0)
                {
                    scanner.BarcodeScanning(true);
                    sb.Append(c);
                }
            }
            return false;
        }
    }
}
