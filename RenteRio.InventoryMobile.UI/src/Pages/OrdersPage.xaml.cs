/*
 * Shows the open order headers for the firm and subunit that are current when the page is built,
 * and opens, creates or deletes orders from that list. Loading is started by setting the refresh
 * view's IsRefreshing flag on appearance, which raises Refreshing and runs RefresData. Selecting,
 * adding or scanning an order goes through ShowOrder, which runs GetOrder inside a loading dialog
 * and pushes OrderPage only when an order comes back. An id of 0 creates a new order after a
 * partner search, while other ids are fetched from the REST API.
 */
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Essentials;
using RenteRio.InventoryMobile.Core;
using RenteRio.InventoryMobile.Core.Contracts.Orders;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.ViewModels.Orders;
using RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.MVVM.Models;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.Network;
using RenteRio.Network.Models;
using RenteRio.XamarinForms;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class OrdersPage : BaseContentPage, IBarcodeScanner
{
    /// <summary>
    /// Created once in the constructor and refreshed in place, so the list stays tied to the firm
    /// and subunit codes read at construction.
    /// </summary>
    private OrderHeaders orderHeaders;
    private INomenclatoareService _nomenclatoareService;
    private bool _userArticleImage;

    public OrdersPage(INomenclatoareService nomenclatoareService)
    {
        InitializeComponent();
        Title = "Comenzi în curs";
        orderHeaders = new OrderHeaders(DataSource.Instance.CurrentWMFirma.Cod, DataSource.Instance.CurrentSubunitate.Cod);
        // Stays null when there is no current user or user record.
        statusBar.LeftText = App.AuthenticationService.CurrentUser?.User?.UserID;

        _nomenclatoareService = nomenclatoareService;
    }

    private void TitleView_RightButtonClicked(object sender, EventArgs e)
    {
        // A null header turns into id 0 in ShowOrder, which selects the new-order path of
        // GetOrder.
        ShowOrder(null);
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // Sets off refreshView_Refreshing, so the list reloads each time the page appears.
        refreshView.IsRefreshing = true;
    }

    private async void View_Delete(object sender, object e)
    {
        try
        {
            // The event argument carries the header; a different type throws here and is routed to
            // App.ExceptionHandler by the catch.
            OrderHeader header = (OrderHeader)e;
            if (await QuestionDialog.Show(Navigation, "Ștergere", $"Doriți să ștergeți comanda {header.ToString()}?",
                    false, "Da", "Nu", "Renunță") == DialogButtonType.Yes)
            {
                AdjustmentMotivationPage dl = new AdjustmentMotivationPage();
                // Deletion needs both the affirmative button and a chosen motivation, whose ID is
                // sent with the order ID.
                if (await dl.Show(Navigation, true) == DialogButtonType.Affirmative &&
                    dl.SelectedItem != null)
                {
                    IsBusy = true;
                    await MobileRestApi.Instance.DeleteOrder(header.ID, dl.SelectedItem.ID);
                    IsBusy = false;
                    
                    await RefresData();
                }
            }
        }
        catch (Exception ex)
        {
            // Clears the busy flag if DeleteOrder or the refresh throws after it was set.
            IsBusy = false;
            await App.ExceptionHandler(ex);
        }

    }

    private void View_Modify(object sender, object e)
    {
        ShowOrder((OrderHeader)e);
    }

    private async void ShowOrder(OrderHeader header)
    {
        int id;

        try
        {
            id = header != null ? header.ID : 0;
            ActionDialog<Order> dlgLoading = new ActionDialog<Order>(async () =>
            {
                return await GetOrder(id);
            })
            {
                Title = "Citire comandă în curs ..."
            };
            // Result is null when the partner search is dismissed or forcing the order open is
            // declined, so nothing is pushed.
            if (await dlgLoading.Show(Navigation, true) ==
                DialogButtonType.Affirmative &&
                dlgLoading.Result != null)
            {
                    OrderPage dl = new OrderPage(_nomenclatoareService, dlgLoading.Result);
                    await Navigation.PushAsync(dl, false);
            }
        }
        catch (Exception ex)
        {
            await App.ExceptionHandler(ex);
        }
    }

    private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Whitespace-only text restores the full list. Other text filters case-insensitively on
        // SearchString, so "abc" matches a header whose SearchString contains "ABC".
        if (string.IsNullOrWhiteSpace(e.NewTextValue))
        {
            cvData.ItemsSource = orderHeaders.Headers;
        }
        else
            cvData.ItemsSource = orderHeaders.Headers.Where(x => x.SearchString.Contains(e.NewTextValue, StringComparison.InvariantCultureIgnoreCase));
    }

    private async Task RefresData()
    {
        using (new ExecutionTimeMeasurement("Refresh OrdersHeaders"))
        {
            // The list is emptied while loading. After a failed refresh it still rebinds whatever
            // Headers holds, because the error dialog's button is not used.
            cvData.ItemsSource = null;
            bool success = await orderHeaders.RefreshData();
            if (!success)
            {
                await ErrorDialog.Show(Navigation, "Eroare!", orderHeaders.ErrorMessage, false, "Renunță", "Reîncearcă");
            }

            cvData.ItemsSource = orderHeaders.Headers;
            statusBar.RightText = $"{orderHeaders.Count} Comenzi deschise";
            // Stops the spinner that OnAppearing or a pull-to-refresh started.
            refreshView.IsRefreshing = false;
        }
    }

    private async Task<Order> GetOrder(int id)
    {
        using (new ExecutionTimeMeasurement("GetOrder"))
        {
            Order order = null;

            if (id == 0)
            {
                int? idClient = null;
                string denClient = string.Empty;
                string codFiscal = string.Empty;
                string clientExternalCode = string.Empty;
                string clientInternalCode = string.Empty;

                // New partners are allowed only with the PartenerNouDinComanda permission, and the
                // flag is false when no user is signed in.
                SearchParteneriPage dl = new SearchParteneriPage(_nomenclatoareService,App.AuthenticationService.CurrentUser?.Can(Permission.PartenerNouDinComanda) ?? false, false);
                DialogButtonType result = await dl.Show(Navigation, true);
                // Only Affirmative and Option2 continue. Any other button ends creation with a
                // null order.
                if (result != DialogButtonType.Affirmative && result != DialogButtonType.Option2)
                    return null;
                if (result == DialogButtonType.Affirmative || result == DialogButtonType.Option2)
                {
                    // With no partner chosen, the order is created with a null client id and empty
                    // client strings.
                    if (dl.Partener != null)
                    {
                        idClient = dl.Partener.Cod;
                        denClient = dl.Partener.Denumire;
                        codFiscal = dl.Partener.CodFiscal;
                        clientExternalCode = dl.Partener.CodExtern;
                        clientInternalCode = dl.Partener.CodIntern;
                    }
                }
                // Passing 0 as the order id makes this call create the order rather than update
                // one.
                order = await MobileRestApi.Instance.InsertUpdateOrder(DataSource.Instance.CurrentWMFirma.Cod, DataSource.Instance.CurrentSubunitate.Cod, 0, idClient, denClient, codFiscal, clientExternalCode, clientInternalCode, "");
            }
            else
            {
                order = await GetOrder(id, false);
            }

            return order;
        }
    }

    private async Task<Order> GetOrder(int id, bool force)
    {
        ResponseMessage response = await MobileRestApi.Instance.GetOrder(DataSource.Instance.CurrentWMFirma.Cod, id, force);
        if (!response.IsSuccessStatusCode)
            throw new Exception(response.ReasonPhrase);

        BaseResponse info = (BaseResponse)response.GetObject(typeof(BaseResponse));
        // Error code 10 is not fatal even when Success is false. It leads to the force prompt
        // below.
        if (!info.Success && info.ErrorCode != 10)
            throw new Exception(info.ErrorMessage);

        if (info.ErrorCode == 10)
        {

            // Yes repeats the request with force set to true. Any other answer returns null, so no
            // order is opened.
            if (await QuestionDialog.Show(Navigation, "Atenție", info.ErrorMessage + "\nDoriți să forțați dechiderea acestei comenzi?", false, "Da", "Nu", "Renunță") ==
                DialogButtonType.Yes)
            {
                return await GetOrder(id, true);
            }
            return null;
        }

        // The order is read from the "Order" token of the same response body.
        Order order = (Order)response.GetObjectFromToken(typeof(Order), "Order");
        return order;
    }

    public bool IsScanEnabled()
    {
        // Scanning is always accepted on this page.
        return true;
    }

    public void BarcodeScanning(bool value)
    {

    }
    public void BarcodeFinishScan(string text)
    {
        // Non-numeric scans are ignored. For example, "1234" opens the first loaded header whose
        // NumberDoc is 1234, if one exists.
        if (int.TryParse(text, out int nr))
        {
            OrderHeader header = orderHeaders.Headers.Where(x => x.NumberDoc == nr).FirstOrDefault();
            if (header != null)
                ShowOrder(header);
        }
    }
        
    /// <summary>
    /// Runs for pull-to-refresh and for the programmatic start in OnAppearing.
    /// </summary>
    private async void refreshView_Refreshing(object sender, EventArgs e)
    {
        await RefresData();
    }
}
