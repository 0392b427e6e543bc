/*
 * Xamarin.Forms page built from compiled XAML; its code-behind only constructs it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.InventoryMobile.UI.ViewModels.Home;

namespace RenteRio.InventoryMobile.UI.Views.MainPage
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LogView : ContentPage
	{
		public LogView()
		{
			// Builds the controls declared in the XAML; without this call the page stays empty.
			InitializeComponent();
		}
	}
}
