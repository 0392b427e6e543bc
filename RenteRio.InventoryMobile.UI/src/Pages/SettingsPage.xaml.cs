/*
 * Loads the compiled XAML page, sets its title and shows the current user's ID in the status bar.
 */
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SettingsPage : XamarinForms.BaseContentPage
	{
		public SettingsPage()
		{
			InitializeComponent();

			Title = "Imprimantă";

			// Left text becomes null when CurrentUser or its User is null.
			statusBar.LeftText = SecurityBLL.CurrentUser?.User?.UserID;
		}

	}
}
