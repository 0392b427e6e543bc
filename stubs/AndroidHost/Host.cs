// Stand-in for the Android system's part in starting the app: it launches MainActivity the way
// Android does (created with no saved state, then started and resumed, on the main thread) and
// runs the main thread's message loop until stopped (Ctrl+C).
using System;
using Android.App;
using Android.OS;
using RenteRio.InventoryMobile.Droid;

namespace AndroidHost
{
    public static class Host
    {
        public static void Main()
        {
            Looper.PrepareMainLooper();
            new Handler(Looper.MainLooper).Post(() => Launch(new MainActivity()));
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                Looper.MainLooper.Quit();
            };
            Looper.Loop();
        }

        /// <summary>
        /// Brings an activity to the foreground as the system does when the app is opened.
        /// </summary>
        public static void Launch(Activity activity)
        {
            var instrumentation = new Instrumentation();
            instrumentation.CallActivityOnCreate(activity, null);
            instrumentation.CallActivityOnStart(activity);
            instrumentation.CallActivityOnResume(activity);
        }
    }
}
