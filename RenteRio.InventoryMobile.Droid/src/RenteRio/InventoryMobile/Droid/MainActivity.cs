/*
 * Android entry activity that wires up crash reporting and then starts the Xamarin.Forms app.
 * OnCreate first hooks three global exception sources and initializes Diagnostics, so anything
 * thrown later in startup can be reported. It then runs the base activity, records itself in
 * Instance, initializes Essentials and Forms, asks for runtime permissions, and loads the UI App.
 * Every exception path, including the base class's OnException event, ends in
 * Diagnostics.Instance.FatalError.
 */
using Android.App;
using Android.Runtime;
using System;
using System.Collections.Generic;
using Bundle = Android.OS.Bundle;
using Android.Content.PM;
using Android.OS;
using Android;
using Xamarin.Essentials;
using System.Threading.Tasks;
using Xamarin.Forms;
using RenteRio.XamarinForms.MultiTarget.Platforms;

namespace RenteRio.InventoryMobile.Droid;

using Diagnostics = RenteRio.Diagnostics.XF.Diagnostics;

[Activity(
    Label = "MobiTools",
    Icon = "@mipmap/ic_launcher",
    Theme = "@style/MainTheme",
    LaunchMode = LaunchMode.SingleTop,
    MainLauncher = false,
    ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
public class MainActivity : ZebraActivity
{
    /// <summary>
    /// Reassigned on every OnCreate, so it refers to the most recently created activity. It is null
    /// until base.OnCreate has returned.
    /// </summary>
    internal static MainActivity Instance { get; private set; }

    protected override void OnCreate(Bundle savedInstanceState)
    {
        // These handlers are attached before any other startup work, so failures later in OnCreate
        // are still reported.
        AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
        TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;
        AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;

        bool devMode = false;

        // DataExtra is passed as a method group rather than a dictionary. Its values are produced
        // whenever Diagnostics calls the delegate.
        Diagnostics.Initialize(
            AppInfo.PackageName,
            "https://00000000000000000000000000000000@o0.ingest.sentry.io/0",
            string.Empty,
            devMode,
            false,
            true,
            true,
            false,
            DataExtra);

        // Both layouts are assigned before base.OnCreate runs.
        TabLayoutResource = Resource.Layout.Tabbar;
        ToolbarResource = Resource.Layout.Toolbar;

        OnException += MainActivity_OnException;

        base.OnCreate(savedInstanceState);

        Instance = this;

        // Essentials is initialized before Forms and before App is constructed, because AppInfo
        // and DeviceInfo are read through it.
        Platform.Init(this, savedInstanceState);
        Forms.Init(this, savedInstanceState);

        CheckAppPermissions();

        // The same instance is passed to the base class's Initialize and then to LoadApplication,
        // in that order.
        InventoryMobile.UI.App dxApp = new();

        Initialize(dxApp);
        
        LoadApplication(dxApp);
    }

    /// <summary>
    /// Builds a new dictionary on each call. Add throws on a repeated key, so every key here must
    /// stay distinct.
    /// </summary>
    private Dictionary<string, string> DataExtra()
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        data.Add("App Version", AppInfo.VersionString);
        data.Add("OS Version", DeviceInfo.VersionString);
        data.Add("Device Manufacturer", DeviceInfo.Manufacturer);
        data.Add("Device Model", DeviceInfo.Model);
        data.Add("Device Idiom", DeviceInfo.Idiom.ToString());
        data.Add("CurrentCultureInfo", System.Globalization.CultureInfo.CurrentCulture.DisplayName);
        return data;
    }

    private void MainActivity_OnException(object sender, Exception e)
    {
        Diagnostics.Instance.FatalError(e);
    }

    #region EXCEPTION

    private void CheckAppPermissions()
    {
        // Below API 23 (M), permissions are granted at install time, so there is nothing to
        // request.
        if (Build.VERSION.SdkInt < BuildVersionCodes.M)
            return;

        // The request is skipped only when all nine checked permissions are granted. If any one is
        // denied, the full list is requested.
        if (PackageManager.CheckPermission(Android.Manifest.Permission.ReadExternalStorage, PackageName) == Permission.Granted
            && PackageManager.CheckPermission(Android.Manifest.Permission.WriteExternalStorage, PackageName) == Permission.Granted
            && PackageManager.CheckPermission(Android.Manifest.Permission.Flashlight, PackageName) == Permission.Granted
            && PackageManager.CheckPermission(Android.Manifest.Permission.AccessNetworkState, PackageName) == Permission.Granted
            && PackageManager.CheckPermission(Android.Manifest.Permission.Bluetooth, PackageName) == Permission.Granted
            && PackageManager.CheckPermission(Android.Manifest.Permission.BluetoothAdmin, PackageName) == Permission.Granted
            && PackageManager.CheckPermission(Android.Manifest.Permission.DeletePackages, PackageName) == Permission.Granted
            && PackageManager.CheckPermission(Android.Manifest.Permission.Internet, PackageName) == Permission.Granted
            && PackageManager.CheckPermission(Android.Manifest.Permission.InstallPackages, PackageName) == Permission.Granted)
        {
            return;
        }

        // This list has ten entries because it also includes Camera, which the check above does
        // not test.
        string[] appPermissions =
        {
            Android.Manifest.Permission.ReadExternalStorage,
            Android.Manifest.Permission.WriteExternalStorage,
            Android.Manifest.Permission.Camera,
            Android.Manifest.Permission.Flashlight,
            Android.Manifest.Permission.AccessNetworkState,
            Android.Manifest.Permission.Bluetooth,
            Android.Manifest.Permission.BluetoothAdmin,
            Android.Manifest.Permission.DeletePackages,
            Android.Manifest.Permission.Internet,
            Android.Manifest.Permission.InstallPackages,
        };

        // The request code 1 is the value that comes back with the permission result.
        RequestPermissions(appPermissions, 1);
    }

    private void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs)
    {
        // The source name is added to the message, and the original exception is kept as the inner
        // exception. For example, a message of "x" becomes "TaskSchedulerOnUnobservedTaskException
        // - x".
        var exception = new Exception($"TaskSchedulerOnUnobservedTaskException - {unobservedTaskExceptionEventArgs.Exception.Message}", unobservedTaskExceptionEventArgs.Exception);
        Diagnostics.Instance.FatalError(exception);
    }

    private void AndroidEnvironment_UnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
    {
        var exception = new Exception($"AndroidEnvironmentUnhandledExceptionRaiser - {e.Exception.Message}", e.Exception);
        Diagnostics.Instance.FatalError(exception);
    }

    private void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
    {
        // ExceptionObject is typed as object, so it is cast with as before its Message is read.
        var ex = unhandledExceptionEventArgs.ExceptionObject as Exception;
        var exception = new Exception($"CurrentDomainOnUnhandledException - {ex.Message}", ex);
        Diagnostics.Instance.FatalError(exception);
    }

    #endregion EXCEPTION
}
