/*
 * Builds the thermal printer settings page from compiled XAML and shows the signed-in user's ID in
 * its status bar.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Home;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.XamarinForms;
using Xamarin.Forms.Xaml;


namespace RenteRio.InventoryMobile.UI.Pages;
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SettingThermalPrinterPage : BaseContentPage
{
	public SettingThermalPrinterPage(IAuthenticationService authenticationService)
    {
		// Must run first, since it creates the XAML-named statusBar used next.
		InitializeComponent();
        // With no current user or user record, the text becomes null rather than throwing.
        statusBar.LeftText = authenticationService.CurrentUser?.User?.UserID;
	}
}
