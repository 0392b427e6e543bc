/*
 * Lets the user choose between two printer setup screens. The constructor only stores three
 * injected services. Each button handler first asks for Bluetooth permission, then builds a new
 * view model from the diagnostics and local printing services and pushes a setup page that gets
 * the authentication service, with that view model as its binding context. Any exception along the
 * way goes to the diagnostics service.
 */
using System;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.InventoryMobile.UI.ViewModels.Home;
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.InventoryMobile.Core.Services.Printing;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.MainPage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrintersSettingsMenuView : ContentPage
    {
        private IUIDiagnosticsService _diagnosticsService;
        private IAuthenticationService _authenticationService;
        private ILocalPrintingService _localPrintingService;
        public PrintersSettingsMenuView(IAuthenticationService authenticationService,
            IUIDiagnosticsService diagnosticsService, ILocalPrintingService localPrintingService)
        {
            InitializeComponent();
            _diagnosticsService = diagnosticsService;
            _authenticationService = authenticationService;
            _localPrintingService = localPrintingService;
        }

        /// <summary>
        /// Being async void, this handler cannot pass exceptions to its caller, so the try/catch is
        /// what keeps a failure from escaping unhandled.
        /// </summary>
        private async void btnAgentPrinter_OnClick(object sender, EventArgs e)
        {
            
            try
            {
                // A refused permission returns quietly, with no navigation and nothing reported.
                if (!await App.RequestBluetoothPermission())
                {
                    return;
                }
                var vm = new SettingsThermalPrinterViewModel(_diagnosticsService, _localPrintingService);
                // The page is pushed onto the navigation stack of the application's main page, not
                // onto this view's own Navigation.
                await Application.Current.MainPage.Navigation.PushAsync(new SettingThermalPrinterPage(_authenticationService) { BindingContext = vm });
            }
            catch (Exception exception)
            { 
                await _diagnosticsService.ExceptionHandlerAsync(exception);
            }
        }

        /// <summary>
        /// Follows the same steps as the agent handler, but with the label printer view model and
        /// page.
        /// </summary>
        private async void btnLabelPrinter_OnClick(object sender, EventArgs e)
        {  
            try
            {
                if (!await App.RequestBluetoothPermission())
                {
                    return;
                }
                var vm = new SettingsLabelPrinterViewModel(_diagnosticsService, _localPrintingService);
                await Application.Current.MainPage.Navigation.PushAsync(new SettingLabePrinterPage(_authenticationService) { BindingContext = vm });
            }
            catch (Exception exception)
            {
                await _diagnosticsService.ExceptionHandlerAsync(exception);
            }
        }
    }
}
