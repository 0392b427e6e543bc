/*
 * Code-behind for a XAML page on BaseContentPage, adding no logic beyond loading its layout.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Home;
using RenteRio.XamarinForms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.MainPage
{
	/// <inheritdoc />
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LabelsPrintView : BaseContentPage
	{
		public LabelsPrintView() 
		{
			// Creates the controls declared in the XAML.
			InitializeComponent();
		}
	}
}
