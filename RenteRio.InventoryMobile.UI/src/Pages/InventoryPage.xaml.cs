/*
 * Shows the lines of one inventory and records barcode scans against them, queuing every change as
 * a sync record on the shared DataSource singleton. Scanned text goes to the editEAN control
 * through the IBarcodeScanner members, and BarcodeScaned handles each barcode that is read; the
 * search button feeds the chosen article's barcode into the same method. Scans, quantity edits,
 * note saves and deletions each call AddRecordToSync with an operation code and then update the
 * bound Items list, moving the touched line to the top. While the page is visible, the status bar
 * shows network state and the pending sync count from DataSource events, plus the number of lines
 * shown.
 */
using RenteRio.Http;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.InventoryMobile.Core;
using RenteRio.InventoryMobile.Core.Contracts.Inventar;
using RenteRio.InventoryMobile.Core.DataAccessLayer.LocalDatabase.Entities;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.MVVM.Base;
using RenteRio.Network;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.WinMENTOR.Sdk.Entities.Luna;
using RenteRio.XamarinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InventoryPage : BaseContentPage, IBarcodeScanner
    {
        private INomenclatoareService _nomenclatoareService = null;
        /// <summary>
        /// The inventory being counted; its ID goes into every sync record, and its WMLines are
        /// checked to mark scanned barcodes as valid.
        /// </summary>
        private Inventory _inventory = null;
        /// <summary>
        /// A single menu instance is kept for the page's lifetime; its SearchMode is copied from
        /// editEAN before each show, so it always opens showing the current mode.
        /// </summary>
        private InventoryMenu menu = new InventoryMenu();
        /// <summary>
        /// This is the collection bound to cvData. It starts sorted by article name, but scans and
        /// edits reinsert lines at index 0, so after use the most recently touched line is first.
        /// </summary>
        public ObservableItemList<InventoryItem> Items = new ObservableItemList<InventoryItem>();

        public InventoryPage(INomenclatoareService nomenclatoareService, Inventory inventory)
        {
            InitializeComponent();

            _nomenclatoareService = nomenclatoareService;
            _inventory = inventory;

            Title = "Inventar";

            SubTitle = _inventory.ToString();

            RefreshRecordCount();

            // The initial sort by ArticleName is applied only here; later inserts at index 0 do
            // not keep this order.
            Items.AddRange(inventory.Lines.OrderBy(x => x.ArticleName));
            cvData.ItemsSource = Items;

            // The permission is read once when the page is built, so a change in the user's rights
            // takes effect only on a new page.
            editEAN.CanChangeQuantity = App.AuthenticationService.CurrentUser.Can(Permission.InventarBarcodeScanningCanChangeQuantity);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // These handlers are on the shared DataSource only while the page is shown: added here,
            // removed when it disappears.
            DataSource.Instance.OnNetworkStatusChanged -= OnNetworkStatusChanged;
            DataSource.Instance.OnItemSyncStatusChanged -= Instance_OnItemSyncStatusChanged;
            // Removing before adding keeps exactly one subscription of each handler if OnAppearing
            // runs again without an OnDisappearing in between.
            DataSource.Instance.OnNetworkStatusChanged += OnNetworkStatusChanged;
            DataSource.Instance.OnItemSyncStatusChanged += Instance_OnItemSyncStatusChanged;
            // Calling the handlers directly with the current values fills the status bar at once,
            // instead of leaving it blank until DataSource next raises an event.
            Instance_OnItemSyncStatusChanged(this, DataSource.Instance.CurrentItemSyncStatus);
            OnNetworkStatusChanged(this, DataSource.Instance.CurrentNetworkStatus);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            DataSource.Instance.OnNetworkStatusChanged -= OnNetworkStatusChanged;
            DataSource.Instance.OnItemSyncStatusChanged -= Instance_OnItemSyncStatusChanged;
        }

        private void OnNetworkStatusChanged(object sender, DataSource.NetworkStatusChangedArgs e)
        {
            // The status bar is a UI element, so the update is posted to the main thread in case
            // DataSource raises the event from another thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                statusBar.LeftText = e.Online ? "online" : "offline";
                statusBar.LeftTextColor = e.Online ? Color.White : Color.Red;
            });
        }

        private void Instance_OnItemSyncStatusChanged(object sender, DataSource.ItemsSyncChangedArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                statusBar.CenterText = $"{e.Records} records to sync";
                // The text turns red while any record is still waiting to sync, and white only
                // when the count is exactly 0.
                statusBar.CenterTextColor = e.Records == 0 ? Color.White : Color.Red;
            });
        }

        /// <summary>
        /// Handles one read barcode. Blank input is ignored. In search mode it only locates an
        /// existing line. Otherwise it resolves the article, creates the line if needed, queues an
        /// insert record and moves the line to the top. Errors from the insert path are shown in an
        /// error dialog, and in that case nothing is queued.
        /// </summary>
        private async void BarcodeScaned(object sender, string barcode)
        {
            if (!string.IsNullOrWhiteSpace(barcode))
            {
                InventoryItem item = null;
                // Matching is an exact string compare on BarCode. If two lines share a barcode,
                // the one nearer the top wins.
                item = Items.Where(x => x.BarCode == barcode).FirstOrDefault();

                // Search mode never queues a sync record. An unknown barcode only produces a
                // warning, and a known one opens its info dialog and scrolls to it.
                if (editEAN.SearchMode)
                {
                    if (item == null)
                    {
                        await InformationDialog.Show(Navigation, "Atenție!", $"Codul de bare nu existentă în lista scanărilor", "Bine");
                        return;
                    }

                    // The info handler is async void, so the scroll below runs without waiting for
                    // that dialog to close.
                    InventoryItemCollectionItemView_Info(this, item);
                    cvData.ScrollTo(item, null, ScrollToPosition.Start, false);
                }
                else
                {
                    try
                    {
                        #region try get article

                        // Articles are looked up by CodExtern. Zero matches is allowed and
                        // continues with no article, while two or more is treated as ambiguous and
                        // the scan is rejected.
                        var articolS = DataSource.Instance.Articles.Values.Where(x => x.CodExtern == barcode);
                        if (articolS.Count() > 1)
                        {
                            await InformationDialog.Show(Navigation, "Atenție!", $"Codul de bare {barcode} este asociat a {articolS.Count()} articole", "Bine");
                            return;
                        }

                        #endregion

                        #region insert or update

                        // The scan entry records only this scan's quantity from editEAN, not a
                        // running total; ID 0 marks it as not yet stored.
                        InventoryItemScanHistory scanDetail = new InventoryItemScanHistory()
                        {
                            FKeyUser = App.AuthenticationService.CurrentUser.User.ID,
                            ID = 0,
                            Quantity = editEAN.Quantity,
                            ScanDateTime = DateTime.Now,
                            UserName = App.AuthenticationService.CurrentUser.User.UserID
                        };

                        bool newRecord = false;
                        if (item == null)
                        {
                            newRecord = true;

                            var articol = articolS.FirstOrDefault();
                            // When label printing is enabled and no article carries this barcode,
                            // the user may pick an article to attach the barcode to. Cancelling,
                            // or picking nothing, continues with no article.
                            if (Core.DataAccessLayer.Features.LabelPrinting && articol == null)
                            {
                                ArticoleLiteDialog dlgArtLite = new ArticoleLiteDialog();
                                var dlgRes = await dlgArtLite.Show(Application.Current.MainPage.Navigation, true);
                                if (dlgRes == DialogButtonType.Primary)
                                {
                                    var resArt = dlgArtLite.SelectedItem as WMArticolBaseInfo;
                                    if (resArt != null)
                                    {
                                        // The barcode is saved on the server only if the picked
                                        // article has none yet. If it already has one, a warning
                                        // is shown, articol stays null and the line is created
                                        // without an article.
                                        if (string.IsNullOrWhiteSpace(resArt.CodExtern))
                                        {
                                            // A failed HTTP status or a false Data.Success throws,
                                            // which reaches the catch below. The local cache is
                                            // then left untouched and no sync record is queued.
                                            var resSendBarCode = await _nomenclatoareService.SaveCodExternArticol(DataSource.Instance.CurrentWMFirma.Cod, resArt.Cod, barcode);
                                            if (!resSendBarCode.IsSuccessStatusCode)
                                                throw new Exception(resSendBarCode.StatusMessage);
                                            else
                                            {
                                                if (!resSendBarCode.Data.Success)
                                                    throw new Exception(resSendBarCode.Data.ErrorMessage);

                                                // After the server accepts the barcode, the local
                                                // cache is updated to match. An article already
                                                // cached gets the new CodExtern, otherwise the
                                                // picked one is added under its Cod.
                                                articol = DataSource.Instance.Articles.Values.Where(x => x.Cod == resArt.Cod).FirstOrDefault();
                                                if (articol != null)
                                                    articol.CodExtern = barcode;
                                                else
                                                {
                                                    DataSource.Instance.Articles.Add(resArt.Cod, resArt);
                                                    articol = resArt;
                                                }
                                                // Giving the matching expected line the new barcode
                                                // makes the Valid check just below find it, so a
                                                // freshly linked article counts as valid.
                                                var lineChanged = _inventory.WMLines?.Where(x => x.FKeyArticle == resArt.Cod).FirstOrDefault();
                                                if (lineChanged != null)
                                                    lineChanged.BarCode = barcode;
                                            }
                                        }
                                        else
                                            await InformationDialog.Show(Navigation, "Atenție!", $"Articolul {resArt.Denumire} are deja un cod de bare asociat {resArt.CodExtern}", "Bine");
                                    }
                                }
                            }

                            // Valid means the barcode matches one of the inventory's expected
                            // lines. For example, if WMLines holds barcodes "A" and "B", scanning
                            // "A" gives true and "C" gives false, and a null WMLines always gives
                            // false.
                            bool valid = _inventory.WMLines != null ? _inventory.WMLines.Exists(x => x.BarCode == barcode) : false;
                            WMCaracterizareContabila administrationArticle = null;
                            WMGestiune accountingType = null;
                            // accountingType receives the WMGestiune found in
                            // ArticleAdministrations and fills the ArticlesAdministration fields
                            // below; administrationArticle receives the entry from AccountingTypes
                            // and fills the AccountingType fields. A missing key leaves the
                            // variable null, so those fields stay null.
                            if (articol != null)
                            {
                                if (DataSource.Instance.ArticleAdministrations.ContainsKey(articol.CodGestiuneImplicita))
                                    accountingType = DataSource.Instance.ArticleAdministrations[articol.CodGestiuneImplicita];

                                if (DataSource.Instance.AccountingTypes.ContainsKey(articol.CodContImplicit))
                                    administrationArticle = DataSource.Instance.AccountingTypes[articol.CodContImplicit];
                            }

                            string defaultNote = string.Empty;
                            item = new InventoryItem()
                            {
                                AccountingTypeName = administrationArticle?.Denumire,
                                ArticleName = articol?.Denumire,
                                ArticlesAdministrationName = accountingType?.Denumire,
                                FKeyAccountingTypes = administrationArticle?.Cod,
                                FKeyArticle = articol?.Cod,
                                FKeyArticlesAdministrations = accountingType?.Cod,
                                ID_InventoriesLines = 0,
                                Note = defaultNote,
                                Valid = valid,
                                BarCode = barcode,
                            };
                        }
                        // Operation 0 is queued for both new and existing lines and carries only
                        // this scan's quantity. Three scans of quantity 1 therefore produce three
                        // records of 1, not one record of 3.
                        DataSource.Instance.AddRecordToSync(new InventoryLinesSyncSequenceEntity()
                        {
                            FKFirmaWM = DataSource.Instance.CurrentWMFirma.Cod,
                            BarCode = item.BarCode,
                            FKAccountingType = item.FKeyAccountingTypes,
                            FKArticle = item.FKeyArticle,
                            FKArticleAdministration = item.FKeyArticlesAdministrations,
                            FKInventory = _inventory.ID,
                            Note = item.Note,
                            Valid = item.Valid,
                            AccountingTypeName = item.AccountingTypeName,
                            ArticleAdministrationName = item.ArticlesAdministrationName,
                            ArticleName = item.ArticleName,
                            Operation = 0,
                            ScanDateTime = scanDetail.ScanDateTime,
                            Quantity = scanDetail.Quantity,
                            ConnectionIdentifier = DataSource.Instance.CurrentDatabaseConnection.ConnectionIdentifier,
                        });

                        // A new line is inserted at the top. An existing line is removed and
                        // reinserted at index 0, so the line just scanned is always first.
                        if (newRecord)
                        {
                            Items.Insert(0, item);
                            item.ScanHistory.Add(scanDetail);
                        }
                        else
                        {
                            Items.Remove(item);
                            item.ScanHistory.Add(scanDetail);
                            Items.Insert(0, item);
                        }

                        #endregion

                        cvData.ScrollTo(item, null, ScrollToPosition.Start, false);

                        RefreshRecordCount();
                    }
                    catch (Exception ex)
                    {
                        await ErrorDialog.Show(Navigation, "Eroare citire cod de bare", ex.Message, false);
                    }
                }
            }
        }

        /// <summary>
        /// The count is the number of lines in the list, not the sum of their quantities.
        /// </summary>
        public void RefreshRecordCount()
        {
            statusBar.RightText = $"{Items.Count} înregistrări";
        }

        /// <summary>
        /// The next three members implement IBarcodeScanner by forwarding to editEAN, which holds
        /// the scanning state.
        /// </summary>
        public void BarcodeScanning(bool value)
        {
            editEAN.Scanning = value;
        }

        public void BarcodeFinishScan(string text)
        {
            editEAN.ReadBarcode(text);
        }

        public bool IsScanEnabled()
        {
            return editEAN.ScanEnabled;
        }

        /// <summary>
        /// Deletion queues Operation 2 carrying the line's full current Quantity and the current
        /// time, then removes the line locally. No confirmation is asked here.
        /// </summary>
        private void InventoryItemCollectionItemView_Delete(object sender, InventoryItem e)
        {
            DataSource.Instance.AddRecordToSync(new InventoryLinesSyncSequenceEntity()
            {
                FKFirmaWM = DataSource.Instance.CurrentWMFirma.Cod,
                BarCode = e.BarCode,
                FKAccountingType = e.FKeyAccountingTypes,
                FKArticle = e.FKeyArticle,
                FKArticleAdministration = e.FKeyArticlesAdministrations,
                FKInventory = _inventory.ID,
                Note = e.Note,
                Valid = e.Valid,
                AccountingTypeName = e.AccountingTypeName,
                ArticleAdministrationName = e.ArticlesAdministrationName,
                ArticleName = e.ArticleName,
                Operation = 2, // delete 
                ScanDateTime = DateTime.Now,
                Quantity = e.Quantity,
                ConnectionIdentifier = DataSource.Instance.CurrentDatabaseConnection.ConnectionIdentifier,

            });

            Items.Remove(e);
            RefreshRecordCount();
        }

        private async void InventoryItemCollectionItemView_Modify(object sender, InventoryItem e)
        {
            var dlg = new NumericInput(DialogIcon.Info, "Introduceți noua cantitate", e.Quantity);
            var result = await dlg.Show(Navigation);
            // Only Primary applies the change; Secondary and any other result leave the line
            // untouched.
            if (result == DialogButtonType.Secondary) return;
            if (result == DialogButtonType.Primary)
            {
                // The history entry and sync record carry a delta, not the new total. For example,
                // current 5 and entered 8 gives +3, while entered 2 gives -3.
                double difference = dlg.Value - e.Quantity;
                InventoryItemScanHistory scanDetail = new InventoryItemScanHistory()
                {
                    FKeyUser = App.AuthenticationService.CurrentUser.User.ID,
                    ID = 0,
                    Quantity = difference,
                    ScanDateTime = DateTime.Now,
                    UserName = App.AuthenticationService.CurrentUser.User.UserID
                };

                DataSource.Instance.AddRecordToSync(new InventoryLinesSyncSequenceEntity()
                {
                    FKFirmaWM = DataSource.Instance.CurrentWMFirma.Cod,
                    BarCode = e.BarCode,
                    FKAccountingType = e.FKeyAccountingTypes,
                    FKArticle = e.FKeyArticle,
                    FKArticleAdministration = e.FKeyArticlesAdministrations,
                    FKInventory = _inventory.ID,
                    Note = e.Note,
                    Valid = e.Valid,
                    AccountingTypeName = e.AccountingTypeName,
                    ArticleAdministrationName = e.ArticlesAdministrationName,
                    ArticleName = e.ArticleName,
                    Operation = 0, //insert
                    ScanDateTime = scanDetail.ScanDateTime,
                    Quantity = scanDetail.Quantity,
                    ConnectionIdentifier = DataSource.Instance.CurrentDatabaseConnection.ConnectionIdentifier,
                });

                // The edited line is moved to the top, the same way a repeat scan is.
                Items.Remove(e);

                e.ScanHistory.Add(scanDetail);
                Items.Insert(0, e);

                cvData.ScrollTo(e, null, ScrollToPosition.Start, false);

                RefreshRecordCount();
            }
        }

        private async void TitleView_RightButtonClicked(object sender, EventArgs e)
        {
            // The menu's toggle is synced from editEAN before showing. Only the SearchMode choice
            // writes back, and only when the menu returns true.
            menu.SearchMode = editEAN.SearchMode;
            if (await menu.Show(Navigation))
            {
                switch (menu.SelectedMenuItem)
                {
                    case InventoryMenu.MenuItem.SearchMode:
                        editEAN.SearchMode = menu.SearchMode;
                        break;
                    case InventoryMenu.MenuItem.Info:
                        {
                            // Scanning is turned off while the inventory info dialog is open and
                            // turned back on after it closes, so scans are not processed behind
                            // the dialog.
                            editEAN.ScanEnabled = false;
                            var dlg = new InfoInventoryDialog(_inventory);
                            await dlg.Show(Navigation);
                            editEAN.ScanEnabled = true;
                        }
                        break;
                }
            }
        }

        private async void OnSearchClick(object sender, EventArgs e)
        {
            try
            {
                ArticoleLiteDialog dlgArtLite = new ArticoleLiteDialog();
                var dlgRes = await dlgArtLite.Show(Navigation, true);
                if (dlgRes == DialogButtonType.Primary)
                {
                    // The picked article's CodExtern is passed on as if it had been scanned. A
                    // null or blank CodExtern is then ignored by BarcodeScaned.
                    var resArt = dlgArtLite.SelectedItem as WMArticolBaseInfo;
                    if (resArt != null)
                        BarcodeScaned(this, resArt.CodExtern);
                }
            }
            catch (Exception ex)
            {
                // IsBusy is cleared before handing the exception to the app-wide handler, so the
                // page does not stay in a busy state.
                IsBusy = false;
                await App.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Opens the line's details. Only a Save result stores the edited note and queues Operation
        /// 1.
        /// </summary>
        private async void InventoryItemCollectionItemView_Info(object sender, InventoryItem e)
        {
            var dlg = new InfoInventoryItemDialog(e);

            var rez = await dlg.Show(Navigation, true);

            if (rez == DialogButtonType.Save)
            {
                e.Note = dlg.Note;

                DataSource.Instance.AddRecordToSync(new InventoryLinesSyncSequenceEntity()
                {
                    FKFirmaWM = DataSource.Instance.CurrentWMFirma.Cod,
                    BarCode = e.BarCode,
                    FKAccountingType = e.FKeyAccountingTypes,
                    FKArticle = e.FKeyArticle,
                    FKArticleAdministration = e.FKeyArticlesAdministrations,
                    FKInventory = _inventory.ID,
                    Note = e.Note,
                    Valid = e.Valid,
                    AccountingTypeName = e.AccountingTypeName,
                    ArticleAdministrationName = e.ArticlesAdministrationName,
                    ArticleName = e.ArticleName,
                    Operation = 1, // update
                    ScanDateTime = DateTime.Now,
                    Quantity = 0,
                    ConnectionIdentifier = DataSource.Instance.CurrentDatabaseConnection.ConnectionIdentifier,
                });
            }
        }
    }
}
