/*
 * Shows one sales order for editing and sends every change to the mobile REST API. Lines are added
 * by scanning a barcode or by searching for an article, and existing lines are edited or deleted
 * from the list. The title-bar menu changes the customer, the note or the pager, and sends,
 * exports or marks the order. The `_order` field is the shared state: after each server call it is
 * replaced with the returned order, or patched with the returned lines, and RefreshInfo then
 * redraws the list and status bars from it. Closing deletes an order that has no lines and unlocks
 * the order on the server.
 */
using RenteRio.Essentials;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.Contracts.Orders;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.ViewModels.Orders;
using RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Views.Orders;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.XamarinForms;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using API = RenteRio.Mobitools.Services.Abstractions;

namespace RenteRio.InventoryMobile.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderPage : BaseContentPage, IBarcodeScanner
    {
        /// <summary>
        /// Used only to build the partner search page when the customer is changed.
        /// </summary>
        INomenclatoareService _nomenclatoareService;
        /// <summary>
        /// The order being edited. Replaced by the server's copy after each insert, update, export
        /// or process call, so later calls always use the latest state.
        /// </summary>
        Order _order;

        public OrderPage(INomenclatoareService nomenclatoareService, Order order)
        {
            InitializeComponent();
            _order = order;
            Title = $"Comanda {order.NumberDoc}";
            _nomenclatoareService = nomenclatoareService;
            // The status bar shows the current user's ID, or nothing when no user or user record
            // is present.
            statusBar.LeftText = App.AuthenticationService.CurrentUser?.User?.UserID;

            // Whether the quantity can be edited on the barcode entry depends on the
            // order-quantity permission of the current user.
            editEAN.CanChangeQuantity = App.AuthenticationService.CurrentUser.Can(API.Authentication.Permission.CantitateVandareComanda);

            // Fills the list, the totals, the pager and the status text from the order that was
            // passed in.
            RefreshInfo();
        }

        /// <summary>
        /// Daca returneaza false, popup-ul nu va fi inchis automat
        /// </summary>
        public override async Task<bool> CanClose()
        {
            // Every path returns true, so the page closes even when deleting or unlocking fails,
            // because the catch block swallows the error.
            try
            {
                IsBusy = true;
                // An order with no lines is deleted on the server before it is unlocked. For
                // example, opening a new order and leaving it without scanning anything removes
                // it.
                if (_order.Items.Count == 0)
                {
                    //stergem comanda
                    await MobileRestApi.Instance.DeleteOrder(_order.ID, null);
                }

                // Runs for every order, empty or not, so another device can open the order
                // afterwards.
                await MobileRestApi.Instance.UnlockOrder(_order.ID);

                return true;
            }   
            catch (Exception) { }
            finally
            {
                IsBusy = false;
            }


            return true;
        }

        /// <summary>
        /// Opens the order menu and runs the action that was picked. Nothing happens if the dialog
        /// is cancelled or returns an item that has no case here.
        /// </summary>
        async void TitleView_RightButtonClicked(object sender, EventArgs e)
        {
            var dl = new OrderMenuDialog(_order);
            if (await dl.Show(Navigation))
            {
                switch (dl.SelectedMenuItem)
                {
                    case OrderMenuDialog.MenuItem.ExportToWM:
                        await ExportWME();
                        break;
                    case OrderMenuDialog.MenuItem.SearchCustomer:
                        await ChangeCustomer();
                        break;
                    case OrderMenuDialog.MenuItem.SendOrder:
                        await ProcessOrder();
                        break;
                    case OrderMenuDialog.MenuItem.MarkOrderAsProcessed:
                        await MarkOrderAsProcessed();
                        break;
                    case OrderMenuDialog.MenuItem.Obs:
                        await ChangeObs();
                        break;
                    case OrderMenuDialog.MenuItem.Call:
                        await CallClient();
                        break;
                    case OrderMenuDialog.MenuItem.SetPager:
                        await SetPagerDialog();
                        break;
                }
            }
        }

        /// <summary>
        /// Asks for a pager number, starting from the current one or 0, and passes the entered
        /// value to SetPager only when OK is chosen.
        /// </summary>
        async Task SetPagerDialog()
        {
            try
            {
                var dlg = new Dialogs.PagerNumberDialog(DialogIcon.Information, "Introduceți numarul pagerului", _order.PagerNumber ?? 0);
                var res = await dlg.Show(Navigation, true);
                if (res == DialogButtonType.OK)
                {
                    await SetPager((int)dlg.Value);
                }
            }
            catch (Exception ex)
            {
                // SetPager sets IsBusy before its server call, so the flag is cleared here when
                // that call throws.
                IsBusy = false;
                await App.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Acts as a toggle. With no pager on the order, the number is assigned. The same number
        /// unlinks it. A different number is refused until the current pager is scanned. For
        /// example, with pager 7 on the order, entering 7 sends null and entering 9 only shows the
        /// warning.
        /// </summary>
        async Task SetPager(int pagerNumber)
        {
            if (_order.PagerNumber != null && pagerNumber != _order.PagerNumber)
            {
                await WarningDialog.Show(Navigation, "Atenție", $"Scanați pagerul {_order.PagerNumber} înainte de a asocia un alt pager.");
                return;
            }

            // The nullable copy lets the same server call both set and clear the pager.
            var nr = (int?)pagerNumber;
            if (pagerNumber == _order.PagerNumber)
            {
                nr = null;
            }

            IsBusy = true;
            await MobileRestApi.Instance.SetPagerNumber(_order.ID, nr);
            if (nr != null)
            {
                global::RenteRio.XamarinForms.MultiTarget.API.ShowToast($"Pagerul {nr} asociat pe comanda", true);
            }
            else
            {
                // `_order.PagerNumber` still holds the old number here, because it is only updated
                // after the toast, so the message names the pager that was unlinked.
                global::RenteRio.XamarinForms.MultiTarget.API.ShowToast($"Pager dezasociat (număr{_order.PagerNumber})", true);
            }


            // The local order is updated only after the server call succeeds, so a failed call
            // leaves the old pager in place.
            _order.PagerNumber = nr;
            RefreshInfo();
            IsBusy = false;
        }

        /// <summary>
        /// Calls the customer through the pager linked to the order. It does nothing when no pager
        /// is set.
        /// </summary>
        async Task CallClient()
        {
            try
            {
                if (_order.PagerNumber != null)
                {
                    IsBusy = true;
                    var res = await MobileRestApi.Instance.CallClient(_order.PagerNumber.Value);
                    if (!res.Success)
                    {
                        // A failed result is turned into an exception so that it reaches the same
                        // error handler as network failures.
                        throw new Exception(res.ErrorMessage);
                    }

                    IsBusy = false;
                }

            }
            catch (Exception ex)
            {
                IsBusy = false;
                await App.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Edits the order note and saves it by sending the whole order header again. The customer
        /// fields are passed back unchanged, with only the note taken from the dialog.
        /// </summary>
        async Task ChangeObs()
        {
            try
            {
                var dlg = new StringInput(DialogIcon.Edit, "Introduceți nota", _order.Notes);
                var res = await dlg.Show(Navigation, true);
                if (res == DialogButtonType.OK)
                {
                    IsBusy = true;
                    _order = (await MobileRestApi.Instance.InsertUpdateOrder(
                             DataSource.Instance.CurrentWMFirma.Cod,
                             DataSource.Instance.CurrentSubunitate.Cod,
                             _order.ID,
                             _order.IdClient,
                             _order.ClientName,
                             _order.FiscalCode,
                             _order.ClientExternalCode,
                             _order.ClientInternalCode,
                             dlg.Value
                             ));

                    RefreshInfo();
                    IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await App.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// The customer is changed at once when none is set. Otherwise the change needs
        /// confirmation, and only the OK3 answer of the three-button question counts as yes.
        /// </summary>
        async Task ChangeCustomer()
        {
            var schimb = _order.IdClient == null;
            if (!schimb)
            {
                schimb = (await QuestionDialog.Show(Navigation, "Atenție!", $"Doriți să înlocuiți clientul {_order.ClientName}?", false, "Da", "Nu", "Renunță")) == DialogButtonType.OK3;
            }

            if (schimb)
            {
                try
                {
                    // The permission decides whether a new partner may be created from the search
                    // page, and it is false when no user is logged in.
                    var dlPart = new SearchParteneriPage(
                        _nomenclatoareService,
                        App.AuthenticationService.CurrentUser?.Can(API.Authentication.Permission.PartenerNouDinComanda) ?? false,
                        false);

                    var res = await dlPart.Show(Navigation, true);




                    // OK means an existing partner was picked and New means one was created. Both
                    // go on only when a partner object came back.
                    if (res == DialogButtonType.OK || res == DialogButtonType.New)
                    {
                        if (dlPart.Partener != null)
                        {
                            IsBusy = true;
                            // Saves the new partner's code, name, fiscal code and both partner
                            // codes on the order, and keeps the existing note.
                            _order = (await MobileRestApi.Instance.InsertUpdateOrder(
                                    DataSource.Instance.CurrentWMFirma.Cod,
                                    DataSource.Instance.CurrentSubunitate.Cod,
                                    _order.ID,
                                    dlPart.Partener.Cod,
                                    dlPart.Partener.Denumire,
                                    dlPart.Partener.CodFiscal,
                                    dlPart.Partener.CodExtern,
                                    dlPart.Partener.CodIntern,
                                    _order.Notes
                                    ));

                            RefreshInfo();
                            IsBusy = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    IsBusy = false;
                    await App.ExceptionHandler(ex);
                }
            }
        }

        public async Task ExportWME()
        {
            try
            {
                // Export needs every line to be printed first, meaning already sent to the
                // warehouse. Any unprinted line stops the export here.
                if (_order.Items.Where(x => !x.Printed).Count() > 0)
                {
                    await InformationDialog.Show(Navigation, "Atenție!", $"Comanda nu poate fi exportată\nTrimiteți comanda în depozit!", "Bine");
                    return;
                }

                if (_order.IdClient == null)
                {
                    // Only the OK3 answer continues the export without a customer; any other
                    // answer cancels it.
                    if (await QuestionDialog.Show(Navigation, "Atenție!", $"Nu ați selectat un partener.\nContinuați?", false, "Da", "Nu", "Renunță") != DialogButtonType.OK3)
                    {
                        return;
                    }
                }

                // An order with no lines passes the printed check above, so emptiness is checked
                // on its own.
                if (_order.Items.Count() == 0)
                {
                    await InformationDialog.Show(Navigation, "Atenție!", $"Selectați cel puțin un articol!", "Bine");
                    return;
                }

                // When a pager is linked, the customer must hand it back before export. With
                // manual input, the entered number must equal the order's pager. For example,
                // order pager 12 with 12 entered goes on, and 13 stops. Without manual input,
                // export stops until the pager is scanned, which unlinks it through SetPager and
                // leaves PagerNumber null.
                if (_order.PagerNumber != null)
                {
                    if (Core.Settings.PagerManualInput)
                    {
                        var dlg = new PagerNumberDialog(DialogIcon.Edit, "Introduceți sau scanați numărul pagerului dat clientului");
                        if (await dlg.Show(Navigation, true) != DialogButtonType.OK)
                        {
                            return;
                        }
                        if ((int)dlg.Value != _order.PagerNumber)
                        {
                            await WarningDialog.Show(Navigation, "Atenție", $"Numarul pagerului nu corespunde cu cel al comenzii");
                            return;
                        }
                    }
                    else
                    {
                        await WarningDialog.Show(Navigation, "Atenție", $"Scanați pagerului asociat comenzii");
                        return;
                    }
                }


                IsBusy = true;
                // The export uses the current company and subunit codes. The page closes only
                // after the server returns the exported order.
                _order = await MobileRestApi.Instance.ExportOrderToWM(DataSource.Instance.CurrentWMFirma.Cod, DataSource.Instance.CurrentSubunitate.Cod, _order.ID);
                IsBusy = false;
                await Close();
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await App.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Sends the order for processing after checking that it has at least one line, then shows
        /// the returned state and closes the page.
        /// </summary>
        public async Task ProcessOrder()
        {
            try
            {
                if (_order.Items.Count() == 0)
                {
                    await InformationDialog.Show(Navigation, "Atenție!", $"Selectați cel puțin un articol!", "Bine");
                    return;
                }


                IsBusy = true;
                _order = await MobileRestApi.Instance.ProcessOrder(_order.ID);
                IsBusy = false;
                RefreshInfo();
                await Close();
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await App.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Same flow as ProcessOrder but with a different server call. Errors here are shown
        /// directly in an error dialog with the exception message instead of going through the app
        /// handler.
        /// </summary>
        public async Task MarkOrderAsProcessed()
        {
            try
            {
                if (_order.Items.Count() == 0)
                {
                    await InformationDialog.Show(Navigation, "Atenție!", $"Selectați cel puțin un articol!", "Bine");
                    return;
                }


                IsBusy = true;
                _order = await MobileRestApi.Instance.MarkOrderAsProcessed(_order.ID);
                IsBusy = false;
                RefreshInfo();
                await Close();
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await ErrorDialog.Show(Navigation, "Eroare!", ex.Message, false, "Renunță", "Reîncearcă");
            }
        }

        /// <summary>
        /// Scanner callbacks from IBarcodeScanner. They forward the scanned text and the scanning
        /// state to the EAN entry control.
        /// </summary>
        public void BarcodeFinishScan(string text)
        {
            editEAN.ReadBarcode(text);
        }

        public void BarcodeScanning(bool value)
        {
            editEAN.Scanning = value;
        }

        public bool IsScanEnabled()
        {
            // Reports scanning as off when the entry control is not there yet.
            return editEAN?.ScanEnabled ?? false;
        }

        /// <summary>
        /// Picks an article from the lite article list and loads its full order data by article
        /// code. An unprinted line of the same article is edited if one exists. Otherwise a new
        /// line is created, so printed lines are never changed this way.
        /// </summary>
        async void OnSearchClick(object sender, EventArgs e)
        {
            try
            {
                var dlgArtLite = new ArticoleLiteDialog();
                if (await dlgArtLite.Show(Navigation, true) == DialogButtonType.OK)
                {
                    var res = dlgArtLite.SelectedItem as WMArticolBaseInfo;
                    if (res != null)
                    {
                        var art = await ReadArt("", res.Cod);
                        var item = _order.Items.Where(x => x.IdArticleObject == res.Cod && !x.Printed).FirstOrDefault();
                        if (art != null)
                        {
                            ShowEdit(item, art);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await App.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Handles text from the EAN entry. Pager labels are split off first, and any other text is
        /// looked up as an article barcode.
        /// </summary>
        async void BarcodeScaned(object sender, string e)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(e.Trim()))
                {
                    // A pager label is "PG" followed by four characters. For example, "PG0042"
                    // becomes 42 and sets or toggles the pager. Non-numeric characters make
                    // Convert.ToInt32 throw, and the catch below handles that.
                    if(e.StartsWith("PG") && e.Length == 6)
                    {
                        await SetPager(Convert.ToInt32(e.Replace("PG", "")));
                        return;
                    }


                    var art = await ReadArt(e);
                    // Matches an existing unprinted line whose external code equals the scanned
                    // text, so a second scan edits that line instead of adding a duplicate.
                    var item = _order.Items.Where(x => x.ExternalCode == e && !x.Printed).FirstOrDefault();
                    if (art != null)
                    {
                        ShowEdit(item, art);
                    }
                }
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await App.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Looks up one article for this order, either by barcode or by article code, using the
        /// order's customer along with the current company and subunit. It shows an error or a
        /// not-found message itself and returns the first match, or null when nothing was found or
        /// the lookup failed.
        /// </summary>
        async Task<OrderArticle> ReadArt(string barcode, int? codArticol = null)
        {
            IsBusy = true;
            var articol = new OrderArticles(_order.ID, codArticol, DataSource.Instance.CurrentWMFirma.Cod, DataSource.Instance.CurrentSubunitate.Cod, _order.IdClient, null, barcode);
            await articol.RefreshData();
            IsBusy = false;
            if (!articol.Success)
            {
                await ErrorDialog.Show(Navigation, "Eroare citire cod EAN", articol.ErrorMessage, false, "Renunță", "Reîncearcă");
            }
            else if(articol.Items.Count == 0)
            {
                await InformationDialog.Show(Navigation, "Atenție!", $"Articolul {barcode} nu a fost găsit", "Bine");
            }

            // Callers open the editor only on a non-null result, so a failed lookup never creates
            // a line.
            return articol.Items.Count() > 0 ? articol.Items.FirstOrDefault() : null;
        }

        /// <summary>
        /// Edits a line from the list. The article is reloaded by code so the editor gets current
        /// data for it.
        /// </summary>
        async void View_Modify(object sender, object e)
        {
            var linie = (OrderItem)e;
            var art = await ReadArt(null, linie.IdArticleObject);
            if (art != null)
            {
                ShowEdit(linie, art);
            }
        }

        /// <summary>
        /// Opens the line editor. When no line exists, it builds a new one from the article with Id
        /// 0 and a quantity of 1. Only the OK2 answer saves.
        /// </summary>
        async void ShowEdit(OrderItem item, OrderArticle article)
        {
            try
            {
                if (item == null && article != null)
                {
                    // A new line starts with an accepted quantity of 0, so it adds nothing to the
                    // total in RefreshInfo until the server returns a value.
                    item = new OrderItem()
                    {
                        Id = 0,
                        ArticleName = article.Articol.Denumire,
                        ExternalCode = article.Articol.CodExtern,
                        Price = (decimal)article.PretFinal,
                        QuantityOrdered = 1,
                        IdArticle = article.ID,
                        IdArticleObject = article.ID,
                        CodUM = article.Articol.CodUM,
                        UM = article.Articol.UM,
                        InternalCode = article.Articol.CodIntern,
                        RegularPrice = (decimal)article.PretVanzare,
                        Vat = (decimal)article.Tva,
                        PriceWithoutVat = (decimal)article.PretFinalFaraTva,
                        Discount = (decimal)article.Discount,
                        DiscountName = article.DiscountName ?? "",
                        Printed = false,
                        DoPrint = article.DoPrint,
                        DeliveryTime = DateTime.Now,
                        QuantityAccepted = 0
                    };
                }

                // The ordered quantity is kept from before the editor opens so that a reduction
                // can be detected after editing.
                var lastQ = item.QuantityOrdered;
                var dl = new OrderItemView()
                {
                    BindingContext = new OrderItemViewModel(item, article, App.SettingsFirmaService.UseArticleImage, App.SettingsFirmaService.SFAOrdersUseCantitateAcceptata)
                };

                if (await dl.Show(Navigation, true) == DialogButtonType.OK2)
                {
                    int? motivation = null;
                    // Lowering the quantity of a printed line needs a reason. For example, going
                    // from 5 to 3 asks for one, while going from 5 to 7 does not. Cancelling the
                    // reason dialog drops the edit without saving.
                    if (dl.Item.Printed && lastQ > dl.Item.QuantityOrdered)
                    {
                        var dlMot = new Dialogs.AdjustmentMotivationPage();
                        if (await dlMot.Show(Navigation, true) == DialogButtonType.OK && dlMot.SelectedItem != null)
                        {
                            motivation = ((AdjustmentMotivation)dlMot.SelectedItem).ID;
                        }
                        else
                        {
                            return;
                        }
                    }

                    IsBusy = true;
                    var response = await MobileRestApi.Instance.InsertUpdateOrderItem(_order.ID, motivation, dl.Item);
                    // Merges the returned lines by Id, replacing lines already present and
                    // appending new ones. A new line sent with Id 0 comes back under its server
                    // Id.
                    foreach (var itm in response.Items)
                    {
                        var idx = _order.Items.FindIndex(x => x.Id == itm.Id);
                        if (idx == -1)
                        {
                            _order.Items.Add(itm);
                        }
                        else
                        {
                            _order.Items[idx] = itm;
                        }
                    }

                    _order.RecordsToSend = response.RecordsToSend;
                    // The list is mutated in place, so the source is cleared before it is set
                    // again. This makes the collection view rebind to the same list instance.
                    cvData.ItemsSource = null;
                    cvData.ItemsSource = _order.Items;
                    // Scrolls to the last line the server returned, which is the line just saved.
                    cvData.ScrollTo(response.Items.Last(), null, ScrollToPosition.Start, true);
                    IsBusy = false;
                    RefreshInfo();
                }
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await App.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Redraws every view from `_order`. It is called after each change that replaces or
        /// patches the order.
        /// </summary>
        void RefreshInfo()
        {
            cvData.ItemsSource = null;
            cvData.ItemsSource = _order.Items;
            statusBar.RightText = $"{_order.Items.Count} înregistrări";
            // The total uses accepted quantity, not ordered quantity. For example, lines of 2 ×
            // 10.50 and 0 × 8 give "Total: 21.00 Lei".
            statusBarTotal.RightText = "Total: " + _order.Items.Sum(x => x.QuantityAccepted * x.Price).ToString("0.00") + " Lei";
            statusBarTotal.LeftText = "Pager: " + (_order.PagerNumber?.ToString() ?? "-");
            statusBar.CenterText = _order.Status.Description();
            // The subtitle shows the customer name, or "nedefinit" when it is blank.
            SubTitle = string.IsNullOrWhiteSpace(_order.ClientName) ? "nedefinit" : _order.ClientName;
            Title = $"Comanda {_order.NumberDoc}";
        }

        /// <summary>
        /// Deletes a line after the three-button confirmation, where only OK3 means yes. Printed
        /// lines also need a reason, and cancelling that dialog keeps the line.
        /// </summary>
        async void View_Delete(object sender, object e)
        {
            try
            {
                if (await QuestionDialog.Show(Navigation, "Ștergere", "Doriți să ștergeți înregistrarea?", false, "Da", "Nu", "Renunță") == DialogButtonType.OK3)
                {
                    var linie = (OrderItem)e;
                    int? motivation = null;
                    if (linie.Printed)
                    {
                        var dlMot = new AdjustmentMotivationPage();
                        if (await dlMot.Show(Navigation, true) == DialogButtonType.OK && dlMot.SelectedItem != null)
                        {
                            motivation = ((AdjustmentMotivation)dlMot.SelectedItem).ID;
                        }
                        else
                        {
                            return;
                        }
                    }

                    IsBusy = true;
                    // The server returns the count of records still to send. The line is removed
                    // locally only after this call succeeds.
                    _order.RecordsToSend = await MobileRestApi.Instance.DeleteOrderItem(linie.Id, motivation);
                    IsBusy = false;
                    _order.Items.Remove(linie);
                    cvData.ItemsSource = null;
                    cvData.ItemsSource = _order.Items;
                }
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await App.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// The left title button closes the page through Close, the same call the export and
        /// process actions use after they succeed.
        /// </summary>
        async void TitleView_LeftButtonClicked(object sender, EventArgs e)
        {
            await Close();
        }
    }
}
