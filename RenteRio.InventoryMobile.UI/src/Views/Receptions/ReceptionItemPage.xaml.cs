/*
 * When the page appears, it focuses the quantity entry for items of serial type FaraSerie, and
 * otherwise adds one serial entry from the constructor's quantity if the item has no serials yet.
 */
using RenteRio.XamarinForms;
using RenteRio.InventoryMobile.UI.ViewModels.Receptions;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Receptions
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ReceptionItemPage : BaseContentPage
	{
		private double? _quantity;

		public ReceptionItemPage(double? quantity = 1)
		{
			InitializeComponent();
			BackgroundColor = Color.Black.MultiplyAlpha(.4d);
			this._quantity = quantity;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			var vm = BindingContext as ReceptionItemEditViewModel;
			if (vm.TipSerie == Core.Services.Responses.Receptions.ReceptionItemContract.SerialTypeEnum.FaraSerie)
			{
				entryQuantity.FocusNumericEntry();
				return;
			}
			if (vm.Serials.Count == 0 && _quantity != null)
			{
				vm.AddSerialCommand.Execute(_quantity.Value);
				// Clearing the quantity means a later reappearance of the page won't add a second
				// serial.
				_quantity = null;
			}
		}
	}
}
