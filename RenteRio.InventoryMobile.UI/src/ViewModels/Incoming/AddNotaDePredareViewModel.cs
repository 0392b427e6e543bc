/*
 * Drives the screen for entering a production handover note against order lines. The constructor
 * turns the order items into editable line view models. The user then sets quantities by tapping a
 * line, searching for an article or scanning a barcode, and picks a production warehouse. The menu
 * command builds a save request from the lines with positive quantities, sends it through the
 * incoming service and pops the page. UpdateItem and ShowEditor use View.CollectionView to scroll
 * to the edited line, so View must be set before any quantity is edited. Each command handler sets
 * IsBusy for its duration and passes exceptions to App.ExceptionHandler.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.Http;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.Core.Services.Requests.Incoming;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.WinMENTOR.Sdk;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.WinMENTOR.Sdk.Models.Intrari.NoteDePredare;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Incoming
{
    public class AddNotaDePredareViewModel : BaseViewModel, IHasCollectionViewModel
    {
        private double _defaultScanQuantity = 1;

        public ICommand OnItemSelectedCommand { get; private set; }
        public ICommand OnMenuCommand { get; private set; }

        public ICommand SelectGestiuneCommand { get; private set; }
        public ICommand OnArticleSearchCommand { get; set; }

        public ICommand BarcodeScannedCommand { get; set; }

        /// <summary>
        /// The constructor sets this to true as its last step, and OnDispose sets it back to false.
        /// </summary>
        private bool _scanEnabled;

        public bool ScanEnabled
        {
            get { return _scanEnabled; }
            set
            {
                SetObservedProperty(ref _scanEnabled, value);
            }
        }

        private bool _scanning;

        public bool Scanning
        {
            get { return _scanning; }
            set
            {
                SetObservedProperty(ref _scanning, value);
            }
        }

        public double DefaultScanQuantity
        {
            get { return _defaultScanQuantity; }
            set
            {
                SetObservedProperty(ref _defaultScanQuantity, value);
            }
        }

        public string Description { get; set; }

        public DateTime Data { get; set; }

        /// <summary>
        /// The "..." placeholder shows until a warehouse is chosen. Until then SimbolGestiune stays
        /// null, and the menu command refuses to send.
        /// </summary>
        private string _gestiune = "...";
        public string Gestiune
        {
            get { return _gestiune; }
            set
            {
                SetObservedProperty(ref _gestiune, value);
            }
        }

        /// <summary>
        /// Note-level production warehouse symbol. It is sent as GestiuneProd and preselects the
        /// warehouse dialog, and it is separate from each line's own SimbolGestiune.
        /// </summary>
        private string _simbolGestiune;
        public string SimbolGestiune
        {
            get { return _simbolGestiune; }
            set
            {
                SetObservedProperty(ref _simbolGestiune, value);
            }
        }

        private string _UserName;
        public string UserName
        {
            get { return _UserName; }
            set
            {
                SetObservedProperty(ref _UserName, value);
            }
        }

        private string _RecordsNumber;
        /// <summary>
        /// Set once in the constructor from the initial line count.
        /// </summary>
        public string RecordsNumber
        {
            get { return _RecordsNumber; }
            set
            {
                SetObservedProperty(ref _RecordsNumber, value);
            }
        }

        private ObservableCollection<AddNotaDePredareItemViewModel> _items = new ObservableCollection<AddNotaDePredareItemViewModel>();

        public ObservableCollection<AddNotaDePredareItemViewModel> Items
        {
            get
            {
                return _items;
            }
            // The constructor fills the existing collection instead of replacing it, so this
            // setter's notification is not raised there.
            private set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public IHasCollectionView View { get; set; }

        private IIncomingService _service;
        private INomenclatoareService _nomenclatoareService;

        /// <summary>
        /// Chooses which code becomes IDArticol in the request: 0 is the internal code, 1 is the
        /// external code, and any other value is the numeric article code.
        /// </summary>
        private int _articleIdentifierType;
        /// <summary>
        /// Decides which line field is sent as CodLinieCmd, and is also passed on as the
        /// Suplimentare flag of every item.
        /// </summary>
        private bool _suplimentar;

        /// <summary>
        /// The items argument is enumerated directly, so it must not be null. Every line starts
        /// with a null Cantitate and therefore a Zero status. CantitateComandata is taken from the
        /// quantity still remaining on the order.
        /// </summary>
        public AddNotaDePredareViewModel(IIncomingService service, INomenclatoareService nomenclatoareService, string descDoc, WMComandaInternaProductieItemWithHeader[] items, int articleIdentifierType, bool suplimentar = false, double defaultScanQuantity = 1)
        {
            _service = service;
            _nomenclatoareService = nomenclatoareService;
            _articleIdentifierType = articleIdentifierType;
            _suplimentar = suplimentar;

            DefaultScanQuantity = defaultScanQuantity;

            Description = descDoc;
            Data = DateTime.Now;

            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
            OnMenuCommand = new BaseCommand(ExecuteOnMenuCommand);
            BarcodeScannedCommand = new BaseCommand(ExecuteBarcodeScannedCommand);
            SelectGestiuneCommand = new BaseCommand(ExecuteSelectGestiuneCommand);
            OnArticleSearchCommand = new BaseCommand(ExecuteOnArticleSearchCommand);

            foreach (var i in items)
            {
                Items.Add(new AddNotaDePredareItemViewModel()
                {
                    CodArticol = i.IdArticleObject,
                    CodInternArticol = i.InternalCode,
                    CodExternArticol = i.ExternalCode,
                    ArticleName = i.ArticleName,
                    Um = i.UmSecundara,
                    CantitateComandata = i.QuantityRemained,
                    SimbolGestiune = i.SimbolGestiuneImplicita,
                    CodLinieCmd = i.CodItem,
                    CodProdMat = i.CodProdMat
                });
            }

            // Null-conditional access leaves UserName null when there is no current user.
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;

            RecordsNumber = $"{Items.Count()} records";

            ScanEnabled = true;
        }

        /// <summary>
        /// Opens the article picker and edits the first line whose CodArticol equals the chosen
        /// article's Cod. Only articles already on the note can be edited; others get an
        /// information dialog. Cancelling, or a selection that is not a WMArticolBaseInfo, does
        /// nothing.
        /// </summary>
        private async void ExecuteOnArticleSearchCommand(object obj)
        {
            try
            {

                IsBusy = true;

                var dlgArtLite = new ArticoleLiteDialog();
                var res = await dlgArtLite.Show(Application.Current.MainPage.Navigation);
                if (res == DialogButtonType.Positive)
                {
                    var art = dlgArtLite.SelectedItem as WMArticolBaseInfo;
                    if (art != null)
                    {
                        var it = Items.Where(x => x.CodArticol == art.Cod).FirstOrDefault();
                        if (it != null)
                        {
                            await ShowEditor(it);
                        }
                        else
                        {
                            await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul {art.Denumire} nu a fost găsit", "Bine");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Loads the current firm's warehouses and throws on a transport failure or an API-reported
        /// failure. It keeps only production warehouses: with none it throws, with one it returns
        /// it without asking, and with several it shows a dialog. Returns null when the dialog is
        /// cancelled or nothing is selected.
        /// </summary>
        private async Task<WMGestiune> GetGestiune(string title)
        {
            var gestiuni = await _nomenclatoareService.Gestiuni(DataSource.Instance.CurrentWMFirma.Cod);
            if (!gestiuni.IsSuccessStatusCode)
            {
                throw new System.Exception(gestiuni.StatusMessage);
            }
            if (!gestiuni.Data.Success)
            {
                throw new System.Exception(gestiuni.Data.ErrorMessage);
            }

            List<WMGestiune> lstGest = gestiuni.Data.Gestiuni.Where(x => x.Tipuri.Contains(TipGestiune.Productie)).ToList();

            int? codGest = null;
            if (!string.IsNullOrWhiteSpace(SimbolGestiune))
            {
                // codGest stays null when no symbol is set or the current symbol is not among the
                // production warehouses; the dialog then opens with nothing preselected.
                codGest = lstGest.Where(X => X.Simbol == SimbolGestiune)?.FirstOrDefault()?.Cod;
            }

            if (lstGest.Count == 0)
            {
                throw new Exception("Nu există gestiuni de producție definite în WinMentor!");
            }
            else if (lstGest.Count == 1)
            {
                return lstGest[0];
            }
            else
            {
                var dlg = new GestiuniDialog(lstGest, codGest, title);
                var resDlg = await dlg.Show(Application.Current.MainPage.Navigation);
                if (resDlg == DialogButtonType.Positive)
                {
                    if (dlg.SelectedItem != null)
                    {
                        return dlg.SelectedItem as WMGestiune;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// A null result means the user cancelled, so the previous choice stays.
        /// </summary>
        private async void ExecuteSelectGestiuneCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var w = await GetGestiune("Gestiunea de producție");
                if (w == null)
                {
                    return;
                }

                // A warehouse without a symbol is rejected because the symbol, not the name, is
                // what gets sent.
                if (string.IsNullOrWhiteSpace(w.Simbol))
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation,
                        "Atenție!", "Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu",
                        false, "Renunță", "Reîncearcă");

                    return;
                }

                SimbolGestiune = w.Simbol;
                Gestiune = w.Denumire;
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                IsBusy = false;
            }

        }

        private async void ExecuteOnMenuCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var resDlg = await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Atenție", "Generez nota de predare în WinMentor?",
                    false, "Da", "Nu", "Renunță");
                // Only the first button, "Da", sends the note; the other buttons leave it unsent.
                if (resDlg == DialogButtonType.Yes)
                {
                    // The checks run before any request is built, so a failed check leaves the
                    // page open with nothing sent.
                    if (string.IsNullOrWhiteSpace(SimbolGestiune))
                    {
                        await ErrorDialog.Show(Application.Current.MainPage.Navigation,
                            "Atenție!", "Gestiunea este obligatorie",
                            false, "Renunță", "Reîncearcă");

                        return;
                    }

                    // This counts every line on screen, whatever its quantity. Lines with a null
                    // or zero quantity are filtered out below, so the item list can still end up
                    // empty.
                    if (Items.Count == 0)
                    {
                        await ErrorDialog.Show(Application.Current.MainPage.Navigation,
                            "Atenție!", "Nota de predare trebuie să conțină cel puțin o linie",
                            false, "Renunță", "Reîncearcă");

                        return;
                    }

                    List<SaveNotaDePredareItem> items = new List<SaveNotaDePredareItem>();
                    foreach (var item in Items)
                    {
                        // Only positive quantities are sent. For example, lines holding 5, null
                        // and 0 produce a single item.
                        if (item.Cantitate != null && item.Cantitate > 0)
                        {
                            string articol = string.Empty;
                            switch (_articleIdentifierType)
                            {
                                case 0:
                                    articol = item.CodInternArticol;
                                    break;
                                case 1:
                                    articol = item.CodExternArticol;
                                    break;
                                default:
                                    // For example, identifier type 2 with CodArticol 1234 sends
                                    // "1234".
                                    articol = item.CodArticol.ToString();
                                    break;
                            }

                            // In supplementary mode the order line code is sent as CodLinieCmd;
                            // otherwise CodProdMat is sent in its place.
                            items.Add(new SaveNotaDePredareItem()
                            {
                                IDArticol = articol.ToString(),
                                Cant = item.Cantitate.Value,
                                UM = item.Um,
                                SimbolGestiune = item.SimbolGestiune,
                                CodLinieCmd = _suplimentar ? item.CodLinieCmd : item.CodProdMat,
                                Suplimentare = _suplimentar
                            });
                        }
                    }

                    // The month directory and the date are computed from the clock at send time,
                    // for the current firm and subunit.
                    AddNoteDepredareRequestWCF addNoteDepredareRequestWCF = new AddNoteDepredareRequestWCF()
                    {
                        Request = new WinMENTOR.API.Models.Intrari.Requests.AddNoteDepredareRequest()
                        {
                            Cod = DataSource.Instance.CurrentWMFirma.Cod,
                            CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                            Luna = WinMENTOR.Sdk.Utils.GetWinMENTORDirectoryFromDate(DateTime.Now),
                            Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat,
                            Data = DateTime.Now,
                            GestiuneProd = SimbolGestiune,
                            Items = items
                        }
                    };

                    var responseMessage = await _service.AddNoteDePredare(addNoteDepredareRequestWCF);
                    // A transport failure is thrown to the handler, which skips the pop, so the
                    // page stays open.
                    if (!responseMessage.IsSuccessStatusCode)
                    {
                        throw new System.Exception(responseMessage.StatusMessage);
                    }
                    if (!responseMessage.Data.Success)
                    {
                        // An API error containing "NEOPERAT" is only shown in a dialog, after
                        // which execution reaches PopAsync and the page closes. Any other API
                        // error is thrown and the page stays open.
                        if (responseMessage.Data.ErrorMessage.Contains("NEOPERAT"))
                        {
                            await ErrorDialog.Show(Application.Current.MainPage.Navigation,
                            "Atenție!", responseMessage.Data.ErrorMessage,
                            false, "Renunță", "Reîncearcă");
                        }
                        else
                        {
                            throw new System.Exception(responseMessage.Data.ErrorMessage);
                        }
                    }

                    await App.HomeCoordinator.NavigationExtra.Navigation.PopAsync();

                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// The parameter is cast to BarcodeScannedArgs, and the barcode is looked up for the
        /// current firm. Lookup failures are shown as dialogs instead of being thrown. A match adds
        /// the scanned quantity to its line.
        /// </summary>
        private async void ExecuteBarcodeScannedCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var args = (BarCodeReader.BarcodeScannedArgs)obj;

                HttpResponseMessage<InfoCodBareArticolResponse> response =
                    await _nomenclatoareService.InfoCodBareArticol(DataSource.Instance.CurrentWMFirma.Cod, args.Barcode);

                if (!response.IsSuccessStatusCode)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation,
                        "Eroare citire cod EAN", response.StatusMessage, false, "Renunță", "Reîncearcă");
                    return;
                }
                if (!response.Data.Success)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation,
                        "Eroare citire cod EAN", response.Data.ErrorMessage, false, "Renunță", "Reîncearcă");
                    return;
                }

                if (response.Data.Data == null)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul {args.Barcode} nu a fost găsit", "Bine");
                    return;
                }

                WMInfoCodBareArticol r = response.Data.Data;

                // This check ensures UpdateItem always finds a line for the article.
                if (!Items.Any(line => line.CodArticol == r.CodArticol))
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul {args.Barcode} nu a fost găsit", "Bine");
                    return;
                }

                // Passing false makes the scan accumulate. For example, a line at 2 scanned with
                // quantity 1 becomes 3, and a line at null becomes 1.
                UpdateItem(r.CodArticol, (decimal)args.Quantity, false);

            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Uses the first line with the given article code and assumes one exists. The quantity is
        /// replaced when overriding, or when either the current or the new value is null; otherwise
        /// it is added. Afterwards the list scrolls to the line.
        /// </summary>
        private void UpdateItem(int codArticol, decimal? quantity, bool overrideQuantity)
        {
            var x = Items.Where(line => line.CodArticol == codArticol).FirstOrDefault();
            if (overrideQuantity || x.Cantitate == null || quantity == null)
            {
                x.Cantitate = quantity;
            }
            else
            {
                x.Cantitate = x.Cantitate.Value + quantity.Value;
            }

            int index = Items.IndexOf(x);

            // The group index -1 is passed because the list is not grouped by this call.
            View.CollectionView.ScrollTo(index, -1, ScrollToPosition.Center);
        }

        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                IsBusy = true;

                // The parameter must be a Guid; any other value makes the cast throw, which the
                // handler then receives.
                Guid uid = (Guid)obj;

                AddNotaDePredareItemViewModel x = Items.Where(line => line.Id == uid).FirstOrDefault();
                // An Id that matches no line is ignored.
                if (x == null)
                {
                    return;
                }

                await ShowEditor(x);

            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The editor starts at the entered quantity, or at the ordered quantity when none is
        /// entered; for example, 4 ordered and nothing entered shows 4. Confirming replaces the
        /// quantity rather than adding to it, going through double and back to decimal.
        /// </summary>
        private async Task ShowEditor(AddNotaDePredareItemViewModel item)
        {
            var dlg = new NumericInput(DialogIcon.Cantitate, "Cantitate predată", (double)(item.Cantitate == null ?
                            item.CantitateComandata : item.Cantitate.Value));
            var resDlg = await dlg.Show(Application.Current.MainPage.Navigation);
            if (resDlg == DialogButtonType.Positive)
            {
                item.Cantitate = (decimal)dlg.Value;
                View.CollectionView.ScrollTo(Items.IndexOf(item), -1, ScrollToPosition.Center);
            }
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            // Scanning is switched off after the base disposal runs.
            ScanEnabled = false;
        }
    }
}
