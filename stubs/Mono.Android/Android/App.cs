// Stand-in for Android.App (Mono.Android): the application context, activities with their life
// cycle (driven by Instrumentation, as the Android host does), and ActivityAttribute. Nothing is
// drawn; code run "on the UI thread" runs on the main looper's thread.
using System;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Application : Context
    {
        static readonly Application instance = new Application();

        public static Context Context => instance;

        /// <summary>The assembly of the first activity created: it names the app's package.</summary>
        internal static Assembly PackageAssembly { get; set; }
    }

    public class Activity : Context
    {
        Window window;

        public Activity()
        {
            Application.PackageAssembly ??= GetType().Assembly;
        }

        public Window Window => window ??= new Window(this);

        public bool IsFinishing { get; private set; }

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }

        protected internal virtual void OnStart() { }

        protected internal virtual void OnResume() { }

        protected internal virtual void OnPause() { }

        protected internal virtual void OnStop() { }

        protected internal virtual void OnDestroy() { }

        /// <summary>No view of this activity takes keys, so a key is not consumed.</summary>
        public virtual bool DispatchKeyEvent(KeyEvent e) => false;

        /// <summary>Runs now on the main thread, else is posted to the main looper (run now when the host has not prepared one).</summary>
        public void RunOnUiThread(Action action)
        {
            var main = Looper.MainLooper;
            if (main == null || main.IsCurrentThread)
                action();
            else
                new Handler(main).Post(action);
        }

        /// <summary>The answer comes back through OnRequestPermissionsResult, from the package manager's grants.</summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            var results = new Permission[permissions.Length];
            for (int i = 0; i < permissions.Length; i++)
                results[i] = PackageManager.CheckPermission(permissions[i], PackageName);
            RunOnUiThread(() => OnRequestPermissionsResult(requestCode, permissions, results));
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        /// <summary>Back with nothing to go back to closes the activity.</summary>
        public virtual void OnBackPressed() => Finish();

        public virtual void Finish() => IsFinishing = true;
    }

    /// <summary>Drives an activity's life cycle, as the system does.</summary>
    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.OnCreate(icicle);

        public void CallActivityOnStart(Activity activity) => activity.OnStart();

        public void CallActivityOnResume(Activity activity) => activity.OnResume();

        public void CallActivityOnPause(Activity activity) => activity.OnPause();

        public void CallActivityOnStop(Activity activity) => activity.OnStop();

        public void CallActivityOnDestroy(Activity activity) => activity.OnDestroy();
    }
}
