/*
 * Code-behind for a compiled XAML page whose constructor builds the layout and shows the signed-in
 * user's ID in the status bar.
 */
using RenteRio.InventoryMobile.UI.ViewModels;
using RenteRio.InventoryMobile.UI.ViewModels.Home;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.Printing;

namespace RenteRio.InventoryMobile.UI.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]

	public partial class SettingLabePrinterPage : BaseContentPage
	{
		public SettingLabePrinterPage(IAuthenticationService authenticationService)
		{
			InitializeComponent();
			// With no current user, or no user record on it, the chain yields null for the left
			// text instead of throwing.
			statusBar.LeftText = authenticationService.CurrentUser?.User?.UserID;
		}

	}
}
