/*
 * Shows the inventory headers of the current firm and subunit in a searchable list. RefresData
 * loads them from the REST API whenever the page appears or the list is pulled to refresh, and it
 * keeps the full array in _inventoryHeaders. The search bar filters that array. Tapping an item
 * runs a loading dialog and then pushes the inventory page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RenteRio.Essentials;
using RenteRio.InventoryMobile.Core.Contracts.Inventar;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services.Requests.Inventories;
using RenteRio.InventoryMobile.Core.Services.Responses.Inventories;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.Network.Models;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InventoriesPage : BaseContentPage {

		/// <summary>
		/// Full result of the last load, which is the unfiltered source for the search filter; it
		/// is null while a load is running.
		/// </summary>
		private InventoryHeader[] _inventoryHeaders;

		protected override async void OnAppearing() {
			base.OnAppearing();
			await RefresData();
		}

		public InventoriesPage() {
			InitializeComponent();
			Title = "Inventare";
			statusBar.LeftText = App.AuthenticationService.CurrentUser?.User?.UserID;
		}

		private void SearchBar_TextChanged(object sender, TextChangedEventArgs e) {
			if (string.IsNullOrWhiteSpace(e.NewTextValue)) {
				cvData.ItemsSource = _inventoryHeaders;
				return;
			}
			// Matches a case-insensitive substring of each header's ToString(), so "abc" also
			// finds "ABC".
			cvData.ItemsSource = _inventoryHeaders?.Where(x => x.ToString().Contains(e.NewTextValue, StringComparison.InvariantCultureIgnoreCase));
		}

		async Task RefresData() {
			using var time = new ExecutionTimeMeasurement("Refresh Inventories");
			// Clears the old data first, so the list empties during the load and a search typed
			// meanwhile gives no items.
			_inventoryHeaders = null;
			cvData.ItemsSource = null;
			GetInventoryHeadersResponse res = await MobileRestApi.Instance.GetInventories(new GetInventoryHeadersRequest { CodFirma = DataSource.Instance.CurrentWMFirma.Cod, CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod});
			if (!res.Success) {
				await ErrorDialog.Show(Navigation, "Eroare!", res.ErrorMessage, false, "Renunță", "Reîncearcă");
			}
			_inventoryHeaders = res.Items.ToArray();
			cvData.ItemsSource = _inventoryHeaders;
			statusBar.RightText = $"{ _inventoryHeaders?.Count() ?? 0} înregistrari";
			// Stops the refresh spinner, which is needed after a pull-to-refresh.
			refreshView.IsRefreshing = false;
		}

		async void refreshView_Refreshing(object sender, EventArgs e) {
			await RefresData();
		}

		async void TapGestureRecognizer_Tapped(object sender, EventArgs e) {
			try {
				// The sender is expected to be the item's Frame, whose BindingContext is the
				// tapped header.
				var inventoryHeader = (sender as Frame)?.BindingContext as InventoryHeader;
				if (inventoryHeader is not null) {
					var dlg = new LoadingInventarDialog(inventoryHeader.ID);
					var res = await dlg.Show(Navigation, true);
					if (res == DialogButtonType.OK && dlg.Inventory is not null) {
						InventoryPage inventoryPage = new InventoryPage(MobileRestApi.Instance.HttpNomenclatoareService(), dlg.Inventory);
						await Navigation.PushAsync(inventoryPage, false);
					}
				}
			}
			catch (Exception ex) {
				// Exceptions are passed to the app-wide handler because an async void handler
				// cannot pass them to its caller.
				await App.ExceptionHandler(ex);
			}
		}
	}
}
