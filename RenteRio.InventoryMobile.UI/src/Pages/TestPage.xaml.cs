/*
 * Shows a test page bound to a reception item edit view model whose quantity starts as "100", and
 * focuses the numeric entry each time the page appears.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Receptions;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
	[XamlCompilation( XamlCompilationOptions.Compile )]
	public partial class TestPage : ContentPage
	{
		public TestPage()
		{
			InitializeComponent();

			BindingContext = new ReceptionItemEditViewModel( true )
			{
				QuantityString = "100",
			};
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			numericEntry.FocusNumericEntry();
		}
	}
}
