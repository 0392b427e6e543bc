/*
 * Loads one delivery order's out-document, lets the user change its line quantities by scanning
 * barcodes or tapping lines, and exports it through a menu. ExecuteRefreshCommand has to run
 * first, because it fills _outDocument and Items, which the scan, select and menu handlers all
 * read. Every quantity change goes through UpdateQuantity, which saves the line on the server and
 * then copies the server's quantity and series back into the line view model. The command handlers
 * are async void, so they catch exceptions and pass them to App.ExceptionHandler rather than
 * letting them escape.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RenteRio.BarcodeDecoder.Models;
using System.Collections.Generic;
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Essentials.MVVM.Base;
using System.Collections.ObjectModel;
using RenteRio.WinMENTOR.API.Models.Enums;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.Essentials.Commands;
using RenteRio.WinMENTOR.API.Models.Delivery;
using RenteRio.WinMENTOR.API.Models.Iesiri;
using Xamarin.Forms;
using static RenteRio.InventoryMobile.UI.Pages.DeliveryOutDocumentMenuDialog;
using RenteRio.WinMENTOR.API.Models.Delivery.Requests;
using RenteRio.WinMENTOR.API.Models.Delivery.Responses;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Http;
using RenteRio.XamarinForms;
using static RenteRio.XamarinForms.BarCodeReader;
using RenteRio.InventoryMobile.UI.ViewModels.Deliveries;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.XamarinForms.UI.Interfaces;
using static RenteRio.WinMENTOR.API.Models.Delivery.Responses.WMComandaDocumentIesireResponse;

namespace RenteRio.InventoryMobile.UI.ViewModels.OutDocuments
{
    /// <summary>
    /// Implements IHasCollectionViewModel so the page can hand over its View, which UpdateQuantity
    /// uses to scroll to the line it just saved.
    /// </summary>
    public class OutDocumentViewModel : BaseViewModel, IHasCollectionViewModel
    {
        /// <summary>
        /// The field starts at 1, but the constructor always overwrites it with the value the
        /// caller passes in.
        /// </summary>
        private double _defaultScanQuantity = 1;
        private IDeliveryService _deliveryService;
        private INomenclatoareService _nomenclatoareService;
        private bool _scanEnabled;
        private bool _isRefreshing;
        private bool _scanning;
        private string _UserName;
        private string _RecordsNumber;
        /// <summary>
        /// Stays true until the first refresh succeeds. While it is true, a refresh failure pops
        /// the page, because there is no document to show yet. Later failures leave the page and
        /// its current lines in place.
        /// </summary>
        private bool _isInitialLoadProcessed = true;
        private IEnumerable<DeliveryOutDocumentItemViewModel> _items;
        private DeliveryOrderHeaderViewModel _header;
        /// <summary>
        /// Holds the document from the last successful refresh. It stays null until then, and its
        /// ID is what save and export requests send.
        /// </summary>
        private OutDocumentContract _outDocument;

        public ICommand BarcodeScannedCommand { get; set; }
        public ICommand OnItemSelectedCommand { get; private set; }
        public ICommand RefreshCommand { get; private set; }
        public double DefaultScanQuantity
        {
            get { return _defaultScanQuantity; }
            set { SetObservedProperty(ref _defaultScanQuantity, value)
            ; }
        }
        public bool ScanEnabled
        {
            get { return _scanEnabled; }
            set { SetObservedProperty(ref _scanEnabled, value); }
        }
        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set { SetObservedProperty(ref _isRefreshing, value); }
        }
        public bool Scanning
        {
            get { return _scanning; }
            set { SetObservedProperty(ref _scanning, value); }
        }
        public ICommand OnMenuCommand { get; private set; }
        public DateTime DataDocument { get; set; }
        public string SerieDocument { get; set; }
        public long NumarDocument { get; set; }
        /// <summary>
        /// Checked each time it is read, so it follows the current user's permissions rather than
        /// those captured when the view model was built.
        /// </summary>
        public bool AllowQuantitySpecification => App.AuthenticationService.CurrentUser.Can(Permission.Delivery_Documents_Specify);
        public string DocumentTypeDesc
        {
            get
            {
                // When _outDocument is still null or has any other type, the text falls to the
                // default branch, "Aviz". Example: before the first refresh this property returns
                // "Aviz".
                switch (_outDocument?.DocumentType)
                {
                    case OutDocumentHeaderContract.DocumentOutType.Factura:
                        return "Factură";
                    case OutDocumentHeaderContract.DocumentOutType.BonFiscal:
                        return "Bon Fiscal";
                    default:
                        return "Aviz";
                }
            }
        }
        public int CodPartener { get; set; }
        public string CodExternPartener { get; set; }
        public string DenumirePartener { get; set; }
        public string CodFiscal { get; set; }
        public string Note { get; set; }
        public bool Inchisa { get; set; }
        public bool DispozitieDeLivrare { get; set; }
        public string UserName
        {
            get { return _UserName; }
            set { SetObservedProperty(ref _UserName, value); }
        }
        public string RecordsNumber
        {
            get { return _RecordsNumber; }
            set { SetObservedProperty(ref _RecordsNumber, value); }
        }
        public IEnumerable<DeliveryOutDocumentItemViewModel> Items
        {
            get { return _items; }
            // The setter raises the change notification by hand instead of calling
            // SetObservedProperty, so every assignment notifies the view, even when the same
            // collection is assigned again.
            private set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }
        public string SimbolGestine { get; private set; }
        public string DenumireGestiune { get; private set; }
        public IHasCollectionView View { get; set; }

        /// <summary>
        /// Copies the header fields up front so the page can show them before any server call. The
        /// header object is kept because refresh needs its Cod to fetch the document.
        /// </summary>
        public OutDocumentViewModel(IDeliveryService deliveryService, INomenclatoareService nomenclatoareService, DeliveryOrderHeaderViewModel header, string simbolGestine, string denumireGestiune, double defaultScanQuantity)
        {
            _header = header;
            _deliveryService = deliveryService;
            _nomenclatoareService = nomenclatoareService;
            DenumireGestiune = denumireGestiune;
            DefaultScanQuantity = defaultScanQuantity;
            SimbolGestine = simbolGestine;
            DataDocument = header.DataDocument;
            SerieDocument = header.SerieDocument;
            NumarDocument = header.NumarDocument;
            CodPartener = header.CodPartener;
            CodExternPartener = header.CodExternPartener;
            DenumirePartener = header.DenumirePartener;
            CodFiscal = header.CodFiscal;
            Note = header.Note;
            Inchisa = header.Inchisa;
            DispozitieDeLivrare = header.DispozitieDeLivrare;
            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
            OnMenuCommand = new BaseCommand(ExecuteOnMenuCommand);
            BarcodeScannedCommand = new BaseCommand(ExecuteBarcodeScannedCommand);
            RefreshCommand = new BaseCommand(ExecuteRefreshCommand);

            // The null-conditional chain leaves UserName null when no user or user record is
            // present. AllowQuantitySpecification has no such guard.
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
            ScanEnabled = true;
        }


        /// <summary>
        /// Fetches the document for the current firm, subunit and order, then rebuilds Items. The
        /// finally block always clears IsRefreshing, so the refresh indicator stops on success, on
        /// an early return and on an error.
        /// </summary>
        private async void ExecuteRefreshCommand(object obj)
        {
            try
            {
                //--- get records -----------------------
                HttpResponseMessage<WMComandaDocumentIesireResponse> response = await _deliveryService.GetOrderOutDocument(DataSource.Instance.CurrentWMFirma.Cod, DataSource.Instance.CurrentSubunitate.Cod, _header.Cod);
                // Checks the transport status first and then the payload's Success flag, so an
                // HTTP error and an application error both end up in the catch block.
                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception(response.StatusMessage);
                }
                if (!response.Data.Success)
                {
                    throw new Exception(response.Data.ToString ());
                }
                // A missing document is not treated as an error: the user gets a message and the
                // method returns. _outDocument and Items keep their previous values.
                if (response.Data.Document == null)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Comanda este facturată integral", "Bine");
                    return;
                }
                // _outDocument is set before the lines are filtered, so it always holds every
                // line, while Items may hold only some of them.
                _outDocument = response.Data.Document;
                //---
                var src = new List<DeliveryOutDocumentItemViewModel>();
                // A blank or whitespace SimbolGestine keeps every line; otherwise only lines of
                // that store symbol are kept. Example: with SimbolGestine "G1", a document with
                // lines in "G1" and "G2" shows only the "G1" lines. The ordered quantity goes into
                // QuantityAccepted and the current quantity into Quantity.
                foreach (var item in _outDocument.Items.Where(x => string.IsNullOrWhiteSpace(SimbolGestine) || x.SimbolGestiune == SimbolGestine).ToArray())
                {
                    var itemVM = new DeliveryOutDocumentItemViewModel()
                    {
                        Id = item.ID,
                        IdArticle = item.IdArticle,
                        IdArticleObject = item.IdArticleObject,
                        ArticleName = item.ArticleName,
                        MeasureUnit = item.MeasureUnit,
                        ExternalCode = item.ExternalCode,
                        InternalCode = item.InternalCode,
                        QuantityAccepted = (decimal)item.QuantityOrdered,
                        CanViewCodes = App.AuthenticationService.CurrentUser.Can(Permission.Delivery_Documents_ViewCode),
                        Quantity = (decimal)item.Quantity,
                        SimbolGestiune = item.SimbolGestiune,
                        CodLinieComanda = item.CodLinieComanda,
                        Discount = item.Discount,
                        DiscountName = item.DiscountName,
                        Price = item.Price,
                        RegularPrice = item.RegularPrice,
                        SerialType = item.SerialType,
                        Serials = new ObservableCollection<DeliveryOutDocumentItemSerialViewModel>(item.Series.Select(x => new DeliveryOutDocumentItemSerialViewModel()
                        {
                            Cant = x.Cant,
                            DataExpirare = x.DataExpirare,
                            DataProd = x.DataProd,
                            Observatii = x.Observatii,
                            Serie = x.Serie
                        }))
                    };
                    src.Add(itemVM);
                }
                // A new list replaces Items as a whole, so the Items setter raises one
                // notification for the complete set of lines.
                Items = src;
                RecordsNumber = $"{Items.Count()} records";
                // When the filter leaves no lines, the user is told and the page is popped. Even
                // so, the flag below is still cleared, because the request itself succeeded.
                if (Items.Count() == 0)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Nu există linii de document pentru gestiunea selectată", "Bine");
                    await App.HomeCoordinator.NavigationExtra.Navigation.PopAsync();
                }
                _isInitialLoadProcessed = false;
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
                // The page is popped only when no load has succeeded yet. After the first
                // successful load, a failed refresh leaves the page and the last loaded lines as
                // they were.
                if (_isInitialLoadProcessed)
                {
                    await App.HomeCoordinator.NavigationExtra.Navigation.PopAsync();
                }
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// Expects a BarcodeScannedArgs. A barcode the decoder recognises is first rewritten into
        /// an item code, a weight and one series entry. The code is then looked up in the article
        /// catalogue and matched against the lines of the document. The final step picks one line,
        /// either directly or through a selector dialog.
        /// </summary>
        private async void ExecuteBarcodeScannedCommand(object obj)
        {
            try
            {
                IsBusy = true;
                BarcodeScannedArgs args = (BarcodeScannedArgs)obj;
                BarcodeDecodeResult barcodeDecodeResult = App.BarcodeDecoderService.DecodeBarCode(args.Barcode);

                var series = new List<SaveOutDocumentLineSerieDto>();
                // When decoding succeeds, the scanned text is replaced by the decoded item code,
                // and the decoded weight replaces the scan quantity. The lot, expiry and
                // production dates go into one series entry whose quantity is that same weight.
                // When decoding fails, the raw barcode and the incoming quantity are used as they
                // are, with no series.
                if (barcodeDecodeResult?.IsSuccess == true)
                {
                    //se proceseaza codul de bare ca si GS1
                    args.Barcode = barcodeDecodeResult.GetValue<string>(BarcodeAttributeTypes.ItemCode);
                    args.Quantity = barcodeDecodeResult.GetValue<double>(BarcodeAttributeTypes.Weight);
                    string serie = barcodeDecodeResult.GetValue<string>(BarcodeAttributeTypes.LotNumber);
                    DateTime? dataExpirare = barcodeDecodeResult.GetValue<DateTime?>(BarcodeAttributeTypes.ExpiryDate);
                    DateTime? dataProductie = barcodeDecodeResult.GetValue<DateTime?>(BarcodeAttributeTypes.ProductionDate);
                    series.Add(new SaveOutDocumentLineSerieDto()
                    {
                        Cant = args.Quantity,
                        DataExpirare = dataExpirare,
                        DataProd = dataProductie,
                        Serie = serie
                    });
                }
                //verificam daca are info cod de bare definit si cod cod extern si/sau intern completat cu acesta informatie
                HttpResponseMessage<InfoCodBareArticolResponse> response = await _nomenclatoareService.InfoCodBareArticol(DataSource.Instance.CurrentWMFirma.Cod, args.Barcode);
                // These early returns only show a dialog. They do not throw, so
                // App.ExceptionHandler is not called for failed or empty barcode lookups.
                if (!response.IsSuccessStatusCode)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire cod EAN", response.StatusMessage, false, "Renunță", "Reîncearcă");
                    return;
                }
                if (!response.Data.Success)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire cod EAN", response.Data.ErrorMessage, false, "Renunță", "Reîncearcă");
                    return;
                }
                if (response.Data.Data is null)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul {args.Barcode} nu a fost găsit", "Bine");
                    return;
                }
                WMInfoCodBareArticol data = response.Data.Data;
                // Matching uses IdArticleObject against the catalogue's CodArticol, so one article
                // can match several lines, for example the same article in different units of
                // measure.
                DeliveryOutDocumentItemViewModel[] items = Items.Where(x => x.IdArticleObject == data.CodArticol).ToArray();
                if (items.Count() == 0)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul {args.Barcode} nu a fost găsit pe document", "Bine");
                    return;
                }
                // With a single matching line, a packaging barcode must also have the same unit of
                // measure as that line. Other barcode types are accepted whatever the unit is.
                if (items.Count() == 1)
                {
                    DeliveryOutDocumentItemViewModel item = items.FirstOrDefault();
                    if (data.Tip == WMInfoCodBareArticol.TipCodDeBare.Ambalare && item.MeasureUnit != data.UM)
                    {
                        await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul:\n\"{data.Denumire}\"\n cu unitatea de masură:\n\"{data.UM}\"\nnu a fost găsit pe document", "Bine");
                        return;
                    }
                    await UpdateQuantity(item, args.Quantity, false, series);
                    return;
                }
                // With several lines, the barcode's unit narrows the choice. Example: lines in
                // "buc" and "bax" and a barcode with UM "bax" give exactly one match, which is
                // updated directly.
                DeliveryOutDocumentItemViewModel[] matches = items.Where(x => x.MeasureUnit == data.UM).ToArray();
                if (matches.Count() == 1)
                {
                    await UpdateQuantity(matches.FirstOrDefault(), args.Quantity, false, series);
                    return;
                }
                // No line has the barcode's unit. A packaging barcode is rejected. Any other
                // barcode type lets the user choose from all lines of the article.
                if (matches.Count() == 0)
                {
                    //avand in vedere ca articolul a fost gasit mai sus, asta presupune ca avem mai multe unitati de masura pe acest EAN
                    if (data.Tip == WMInfoCodBareArticol.TipCodDeBare.Ambalare)
                    {
                        await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul:\n\"{data.Denumire}\"\n cu unitatea de masură:\n\"{data.UM}\"\nnu a fost găsit pe document", "Bine");
                        return;
                    }
                    await UpdateQuantitySelectItem(items, args.Quantity, series);
                    return;
                }
                // Reached when two or more lines share the barcode's unit, so the user picks one
                // of them in the selector dialog.
                await UpdateQuantitySelectItem(matches, args.Quantity, series);
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Shows the candidate lines in a selector dialog. The line is saved only when the dialog
        /// returns Positive and its selection is a line view model, so cancelling or leaving the
        /// selection empty changes nothing.
        /// </summary>
        private async Task UpdateQuantitySelectItem(DeliveryOutDocumentItemViewModel[] items, double quantity, List<SaveOutDocumentLineSerieDto> series)
        {
            var dlg = new OutDocumentsArticoleSelectorDialog(items);
            // The pattern match covers both a null SelectedItem and one of another type in a
            // single test.
            if (await dlg.Show(Application.Current.MainPage.Navigation) == RenteRio.XamarinForms.DialogButtonType.Positive && dlg.SelectedItem is DeliveryOutDocumentItemViewModel itemVM)
            {
                await UpdateQuantity(itemVM, quantity, false, series);
            }
        }

        /// <summary>
        /// Sends the whole line with the new quantity to the server. quantityOverwrite is false for
        /// scans and true for manual edits from the item dialogs. The line is updated from the
        /// server's reply, not from the value that was sent, so the screen shows whatever the
        /// server stored.
        /// </summary>
        private async Task UpdateQuantity(DeliveryOutDocumentItemViewModel itemVM, double quantity, bool quantityOverwrite, List<SaveOutDocumentLineSerieDto> saveOutDocumentLineSerieDtos)
        {
            try
            {
                // A null series list is replaced with an empty one, so the request always carries
                // a list. The manual edit of a line without series passes null here.
                var response = await _deliveryService.SaveOutDocumentLine(new SaveOutDocumentLineRequest()
                {
                    IdDocument = _outDocument.ID,
                    QuantityOverwrite = quantityOverwrite,
                    Item = new SaveOutDocumentLineContract()
                    {
                        ID = itemVM.Id,
                        ArticleName = itemVM.ArticleName,
                        CodLinieComanda = itemVM.CodLinieComanda,
                        RegularPrice = itemVM.RegularPrice,
                        Price = itemVM.Price,
                        SimbolGestiune = itemVM.SimbolGestiune,
                        IdArticle = itemVM.IdArticle,
                        IdArticleObject = itemVM.IdArticleObject,
                        InternalCode = itemVM.InternalCode,
                        ExternalCode = itemVM.ExternalCode,
                        Discount = itemVM.Discount,
                        DiscountName = itemVM.DiscountName,
                        Quantity = quantity,
                        SerialType = itemVM.SerialType,
                        Series = saveOutDocumentLineSerieDtos ?? new List<SaveOutDocumentLineSerieDto>()
                    }
                });

                // Any failure throws into the local catch, so the line, its highlight and its
                // scroll position stay untouched when the save does not succeed.
                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception(response.StatusMessage);
                }
                if (!response.Data.Success)
                {
                    throw new Exception(response.Data.ToString());
                }
                //---
                DeliveryOutDocumentItemViewModel lastEditedItem = Items.Where(x => x.IsLastEditedItem).FirstOrDefault();
                // Only one line is marked as last edited at a time: the previous mark is cleared
                // before the saved line is marked.
                if (lastEditedItem is not null)
                {
                    lastEditedItem.IsLastEditedItem = false;
                }
                itemVM.IsLastEditedItem = true;
                //---
                View.CollectionView.ScrollTo(itemVM, null, ScrollToPosition.Start, false);
                // The server's reply replaces the line's quantity, serial type and all of its
                // series. The series collection is cleared and refilled so the bound list shows
                // only what the server returned.
                itemVM.Quantity = (decimal)response.Data.Item.Quantity;
                itemVM.SerialType = response.Data.Item.SerialType;
                itemVM.Serials.Clear();
                foreach (var series in response.Data.Item.Series)
                {
                    itemVM.Serials.Add(new DeliveryOutDocumentItemSerialViewModel() { 
                        Cant = series.Cant,
                        DataExpirare = series.DataExpirare,
                        DataProd = series.DataProd,
                        Observatii = series.Observatii,
                        Serie = series.Serie
                    });
                }
            }
            catch (Exception ex)
            {
                // Exceptions are handled here rather than passed on, so callers such as the scan
                // handler continue to their own finally blocks without getting the error.
                await App.ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Shows the export menu. If lines exceed the ordered quantity, or the document is already
        /// exported, it asks for confirmation. It then exports with the chosen type, or shows a
        /// notice for the print item. After any path that gets this far the page is popped; a
        /// cancel or a "No" at any step returns and leaves the page open.
        /// </summary>
        private async void ExecuteOnMenuCommand(object obj)
        {
            try
            {
                IsBusy = true;
                DeliveryOutDocumentMenuDialog dlg = new DeliveryOutDocumentMenuDialog();
                // Returns without changes when the menu dialog result is false.
                if (!await dlg.Show(App.HomeCoordinator.NavigationExtra.Navigation))
                {
                    return;
                }
                // Reads Items and _outDocument, so a refresh must have succeeded before the menu
                // can get past this point.
                if (Items.Any(x => x.Status == DeliveryLineQuantityStatus.High))
                {
                    if (await QuestionDialog.Show(App.HomeCoordinator.NavigationExtra.Navigation, "Atenție!", "Există cantități mai mari decât cele comandate.\nContinui?", false, "Da", "Nu", "Renunță") != DialogButtonType.Yes)
                    {
                        return;
                    }
                }
                if (_outDocument.Status == OutDocumentHeaderContract.DocumentOutStatus.Exported)
                {
                    if (await QuestionDialog.Show(App.HomeCoordinator.NavigationExtra.Navigation, "Atenție!", $"Livrarea conține deja un document generat în WinMENTOR.\n{DocumentTypeDesc}: {_outDocument.SerieIesire} {_outDocument.NumarIesire} din {_outDocument.Date}\nContinui?", false, "Da", "Nu", "Renunță") != DialogButtonType.Yes)
                    {
                        return;
                    }
                }
                //---
                OutDocumentHeaderContract.DocumentOutType? documentType;
                // The three export items map to their document types, and the print item maps to
                // null. Any other item gets default(DocumentOutType), the enum's zero value. That
                // value still counts as HasValue, so it leads to an export request.
                switch (dlg.SelectedMenuItem)
                {
                    case DeliveryOutDocumentMenuDialog.MenuItem.ExportFactura:
                        documentType = OutDocumentHeaderContract.DocumentOutType.Factura;
                        break;
                    case DeliveryOutDocumentMenuDialog.MenuItem.ExportBonFiscal:
                        documentType = OutDocumentHeaderContract.DocumentOutType.BonFiscal;
                        break;
                    case DeliveryOutDocumentMenuDialog.MenuItem.ExportAviz:
                        documentType = OutDocumentHeaderContract.DocumentOutType.Aviz;
                        break;
                    case DeliveryOutDocumentMenuDialog.MenuItem.ImprimareDocumentControl:
                        documentType = null;
                        break;
                    default:
                        documentType = default(OutDocumentHeaderContract.DocumentOutType);
                        break;
                }
                if (documentType.HasValue)
                {
                    // The document is sent with Listat false and Operat true, and the chosen type.
                    // Failures throw, so the page is not popped when the export fails.
                    var response = await _deliveryService.ExportOutDocument(new ExportOutDocumentRequest()
                    {
                        Id = _outDocument.ID,
                        Listat = false,
                        Operat = true,
                        DocumentType = documentType.Value
                    });
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new Exception(response.StatusMessage);
                    }
                    if (!response.Data.Success)
                    {
                        throw new Exception(response.Data.ToString());
                    }
                }
                else if (dlg.SelectedMenuItem == DeliveryOutDocumentMenuDialog.MenuItem.ImprimareDocumentControl)
                {
                    // The print item only shows this notice and then falls through to the same
                    // page pop as a successful export.
                    await InformationDialog.Show(App.HomeCoordinator.NavigationExtra.Navigation, "Atenție!", "Funcționalitate în curs de implementare", "Bine");
                }
                await App.HomeCoordinator.NavigationExtra.Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Expects the tapped line's Id as an int. A line with an external code needs a separate
        /// authentication for the external-edit permission before it can be changed. Lines without
        /// series get a numeric quantity dialog. Lines with Numbers or Packages series get the
        /// series editor. Both paths save with overwrite set to true.
        /// </summary>
        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                IsBusy = true;
                int id = (int)obj;
                DeliveryOutDocumentItemViewModel itemVM = Items.Where(x => x.Id == id).FirstOrDefault();
                // This check runs only when ExternalCode is not blank. If the authentication
                // returns null, access is refused and nothing is saved.
                if (!string.IsNullOrWhiteSpace(itemVM.ExternalCode) && (await SpecialAuthentication.Authenticate(Permission.Delivery_Documents_EditExternal) is null))
                {
                    await WarningDialog.Show(Application.Current.MainPage.Navigation, "Acces refuzat", "Utilizatorul selecționat nu are acces la această funcționalitate");
                    return;
                }
                // The numeric dialog starts at the line's current quantity. Only a Positive result
                // saves the value typed in.
                if (itemVM.SerialType == SerialTypeEnum.None)
                {
                    NumericInput dlg = new NumericInput(RenteRio.XamarinForms.DialogIcon.CartMinus, "Introduceți cantitatea", (double)itemVM.Quantity);
                    if (await dlg.Show(Application.Current.MainPage.Navigation) != DialogButtonType.Positive)
                    {
                        return;
                    }
                    //actualizare date in server
                    await UpdateQuantity(itemVM, dlg.Value, true, null);
                }
                else if (itemVM.SerialType == SerialTypeEnum.Numbers || itemVM.SerialType == SerialTypeEnum.Packages)
                {
                    // The series quantity is shown only for the Packages type. For Numbers the
                    // entries carry only serial numbers and dates.
                    OutDocumentEditItemSerialViewModel[] series = itemVM.Serials?.Select(x => new OutDocumentEditItemSerialViewModel()
                    {
                        Serial = x.Serie,
                        Quantity = x.Cant,
                        ProductionDate = x.DataProd,
                        ExpirationDate = x.DataExpirare,
                        Observations = x.Observatii,
                        ShowQuantity = itemVM.SerialType == SerialTypeEnum.Packages 
                    }).ToArray();
                    // The editor receives the ordered quantity (QuantityAccepted) and the line's
                    // current series.
                    OutDocumentEditItemView dlg = new OutDocumentEditItemView(itemVM.SerialType, itemVM.ArticleName, itemVM.MeasureUnit, itemVM.QuantityAccepted, series);
                    // Only a Negative result from this dialog saves. Its quantity and series list
                    // are then sent with overwrite set to true.
                    if (await dlg.Show(Application.Current.MainPage.Navigation) == DialogButtonType.Negative)
                    {
                        await UpdateQuantity(itemVM, (double)dlg.Quantity, true, dlg.SaveOutDocumentLineSerieDtos);
                    }
                }
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            // Turning ScanEnabled off on dispose stops the view from accepting scans for this view
            // model after the page is gone.
            ScanEnabled = false;
        }
    }
}
