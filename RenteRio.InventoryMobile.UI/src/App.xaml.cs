/*
 * Holds app-wide static services, session state and lazily created theme, home and login
 * coordinators, and runs startup. The constructor loads the XAML, then StartApplication sets debug
 * logging, creates the UI diagnostics service, applies the current theme, switches Android soft
 * input to resize, reads stored names, starts login navigation and finally asks for Bluetooth
 * permission. GetDisplayedPage and Navigation let other code reach whichever page is on top, and
 * sleep and resume events are rebroadcast through MessagingCenter.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Diagnostics.Abstraction.Models;
using RenteRio.Diagnostics.XF;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.Core.Services.Printing;
using RenteRio.InventoryMobile.UI.Navigations;
using RenteRio.InventoryMobile.UI.Themes;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.Services;
using RenteRio.Mobitools.Services.Abstractions;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.MultiTarget;
using Xamarin.CommunityToolkit.Initializer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace RenteRio.InventoryMobile.UI
{
  public partial class App : Application
  {
    /// <summary>
    /// PublicationOnly lets racing threads each build an instance, but Value only ever returns the
    /// first one stored; the two coordinators below follow the same rule.
    /// </summary>
    private static readonly Lazy<ThemesManager> _ThemesManager = new Lazy<ThemesManager>(() => new ThemesManager(),
      LazyThreadSafetyMode.PublicationOnly);

    public static IAuthenticationService AuthenticationService;
    public static IBarcodeDecoderService BarcodeDecoderService;
    public static ISettingsFirmaService SettingsFirmaService;
    public static IUIDiagnosticsService UIDiagnosticsService;
    public static IPreferencesService PreferencesService = new PreferencesService();
    public static ISessionContext SessionContext = new SessionContext();

    private static readonly Lazy<HomeCoordinator> _homeCoordinator = new Lazy<HomeCoordinator>(
      () => new HomeCoordinator(), LazyThreadSafetyMode.PublicationOnly);

    private static readonly Lazy<LoginCoordinator> _loginCoordinator = new Lazy<LoginCoordinator>(
      () => new LoginCoordinator(), LazyThreadSafetyMode.PublicationOnly);

    public static ThemesManager ThemesManager
    {
      get { return _ThemesManager.Value; }
    }

    public static HomeCoordinator HomeCoordinator
    {
      get { return _homeCoordinator.Value; }
    }

    public static LoginCoordinator LoginCoordinator
    {
      get { return _loginCoordinator.Value; }
    }

    public static ILocalPrintingService LocalPrintingService = new LocalPrintingService();

    public static string TerminalName { get; private set; }

    public string ClientName { get; private set; }

    public App()
    {
      this.InitializeComponent();

      // StartApplication is async void, so the constructor returns at its first await and the
      // remaining startup steps continue afterwards.
      this.StartApplication();
    }

    public async void StartApplication()
    {
      Diagnostics.XF.Diagnostics.Instance.Level = LogVerbosity.Debug;

      // ExceptionHandler calls through this field, so it must be assigned before any exception is
      // reported.
      UIDiagnosticsService = new UIDiagnosticsService(Diagnostics.XF.Diagnostics.Instance);

      ThemesManager.ChangeTheme(ThemesManager.CurrentTheme);

      Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application.SetWindowSoftInputModeAdjust(this,
        Xamarin.Forms.PlatformConfiguration.AndroidSpecific.WindowSoftInputModeAdjust.Resize);

      // With no stored value, the terminal name falls back to API.FullModelName and the client
      // name to an empty string.
      TerminalName = Preferences.Get("TerminalName", API.FullModelName);
      ClientName = Preferences.Get("ClientName", string.Empty);

      await LoginCoordinator.StartNavigation(null);
      // Runs only after login navigation has completed.
      await RequestBluetoothPermission();
    }

    public static T GetDisplayedPage<T>() where T : Page
    {
      return GetDisplayedPage() as T;
    }

    public static INavigation Navigation => GetDisplayedPage().Navigation;

    /// <summary>
    /// Prefers the top modal page, then the top page of the navigation stack, then MainPage itself;
    /// for example, with a modal open over a two-page stack, the modal is returned.
    /// </summary>
    public static Page GetDisplayedPage()
    {
      return App.Current.MainPage.Navigation.ModalStack.LastOrDefault()
             ?? App.Current.MainPage.Navigation.NavigationStack.LastOrDefault()
             ?? App.Current.MainPage;
    }

    protected override void OnStart()
    {
    }

    protected override void OnSleep()
    {
      // Subscribers must register for the exact "Sleep" and "Resume" messages with App as the
      // sender type to see these lifecycle changes.
      MessagingCenter.Send(this, "Sleep");
    }

    protected override void OnResume()
    {
      MessagingCenter.Send(this, "Resume");
    }

    public static async Task ExceptionHandler(System.Exception ex)
    {
      await UIDiagnosticsService.ExceptionHandlerAsync(ex);
    }

    /// <summary>
    /// Returns true only when the status is Granted; otherwise shows an error dialog whose custom
    /// button opens the app's system settings, and returns false whichever button is chosen.
    /// </summary>
    public static async Task<bool> RequestBluetoothPermission()
    {
      var status = await API.RequestBluetoothPermissions();
      if (status != PermissionStatus.Granted)
      {
        var x = await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare",
          "Pentru a folosi aplicația permiteți accesul la bluetooth", new DialogButton(DialogButtonType.Custom, "Configurări"),
          "Renunță");
        if (x == DialogButtonType.Custom)
          AppInfo.ShowSettingsUI();

        return false;
      }

      return true;
    }
  }
}
