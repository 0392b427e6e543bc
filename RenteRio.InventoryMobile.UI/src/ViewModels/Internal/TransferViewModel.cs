/*
 * Backs a page that either shows an existing internal transfer read-only or builds a new one and
 * saves it through the internal service. The constructor decides the mode: with no transfer the
 * model is writable and starts empty; with a transfer it copies that document's lines and stays
 * read-only. In writable mode rows come from three paths: the article picker and barcode scans
 * both go through UpdateItem, and open internal-order lines come through
 * SearchArticleFromInternalOrders, which needs an order warehouse first. Saving checks the
 * delivery warehouse and the row count, maps every row to a SaveTransferItem and posts one
 * AddTransferRequest. Changes to Items refresh the record count and whether the order warehouse
 * may still be chosen.
 */
using RenteRio.Essentials;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.WinMENTOR.API.Models;
using RenteRio.WinMENTOR.API.Models.Interne.Requests;
using RenteRio.WinMENTOR.API.Models.Interne.Responses;
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.WinMENTOR.Sdk;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.WinMENTOR.Sdk.Models.Interne.Transferuri;
using RenteRio.XamarinForms;
using static RenteRio.XamarinForms.BarCodeReader;
using RenteRio.XamarinForms.UI.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Internal
{
    public class TransferViewModel : BaseViewModel, IHasCollectionViewModel
    {
        #region Private Props

        /// <summary>
        /// The constructor sets this true only when no existing transfer is passed; deleting,
        /// saving, choosing warehouses, editing quantities and adding articles through UpdateItem
        /// all depend on it.
        /// </summary>
        private bool _writable;
        /// <summary>
        /// Starts at 1 and is replaced by the constructor argument.
        /// </summary>
        private double _defaultScanQuantity = 1;
        private bool _scanEnabled;
        private string _customSearchButtonText;
        private bool _scanning;
        /// <summary>
        /// Numeric code of the chosen order warehouse; it is set only when that warehouse is picked
        /// and is what the internal-order search dialog receives.
        /// </summary>
        private int _codGestiuneComanda;
        /// <summary>
        /// The "..." placeholders stay visible until a warehouse is picked; the symbols next to
        /// them stay null until then.
        /// </summary>
        private string _gestiuneComanda = "...";
        private string _gestiuneLivrare = "...";
        private string _gestiuneReceptie = "...";
        private string? _simbolGestiuneComanda;
        private string? _simbolGestiuneLivrare;
        private string? _simbolGestiuneReceptie;
        private string? _UserName;
        /// <summary>
        /// Display text such as "3 records", rebuilt on every change to Items.
        /// </summary>
        private string? _RecordsNumber;

        #endregion Private Props

        #region Services

        private IInternalService _service;
        private INomenclatoareService _nomenclatoareService;
        private Transfer _transfer;
        /// <summary>
        /// Selects which article code goes into IDArticol on save: 0 uses the internal code, 1 the
        /// external code, and 2 or any other value the numeric CodArticol.
        /// </summary>
        private int _articleIdentifierType;
        /// <summary>
        /// Created at field initialisation so the constructor can subscribe to its changes before
        /// it adds any rows.
        /// </summary>
        private ObservableCollection<TransferItemViewModel> _items = new ObservableCollection<TransferItemViewModel>();

        #endregion Services

        #region ICommands

        public ICommand OnItemSelectedCommand { get; private set; }
        public ICommand OnItemDeleteCommand { get; private set; }
        public ICommand OnMenuCommand { get; private set; }
        public ICommand SelectGestiuneLivrareCommand { get; private set; }
        public ICommand SelectGestiuneReceptieCommand { get; private set; }
        public ICommand SelectGestiuneComandaCommand { get; private set; }
        public ICommand OnArticleSearchCommand { get; set; }
        public ICommand BarcodeScannedCommand { get; set; }
        public ICommand SplitRecordCommand { get; private set; }

        #endregion ICommands

        #region Props

        public bool Writable
        {
            get
            {
                return _writable;
            }
            set
            {
                SetObservedProperty(ref _writable, value, nameof(Writable));
            }
        }
        public double DefaultScanQuantity
        {
            get
            {
                return _defaultScanQuantity;
            }
            set
            {
                SetObservedProperty(ref _defaultScanQuantity, value, nameof(DefaultScanQuantity));
            }
        }
        public bool ScanEnabled
        {
            get
            {
                return _scanEnabled;
            }
            set
            {
                SetObservedProperty(ref _scanEnabled, value, nameof(ScanEnabled));
            }
        }
        public string CustomSearchButtonText
        {
            get
            {
                return _customSearchButtonText;
            }
            set
            {
                SetObservedProperty(ref _customSearchButtonText, value, nameof(CustomSearchButtonText));
            }
        }
        public bool Scanning
        {
            get
            {
                return _scanning;
            }
            set
            {
                SetObservedProperty(ref _scanning, value, nameof(Scanning));
            }
        }

        public string DescDoc { get; set; }
        public DateTime Data { get; set; }
        public string GestiuneComanda
        {
            get
            {
                return _gestiuneComanda;
            }
            set
            {
                SetObservedProperty(ref _gestiuneComanda, value, nameof(GestiuneComanda));
            }
        }
        public string? SimbolGestiuneComanda
        {
            get
            {
                return _simbolGestiuneComanda;
            }
            set
            {
                SetObservedProperty(ref _simbolGestiuneComanda, value, nameof(SimbolGestiuneComanda));
            }
        }
        public string GestiuneLivrare
        {
            get
            {
                return _gestiuneLivrare;
            }
            set
            {
                SetObservedProperty(ref _gestiuneLivrare, value, nameof(GestiuneLivrare));
            }
        }
        public string? SimbolGestiuneLivrare
        {
            get
            {
                return _simbolGestiuneLivrare;
            }
            set
            {
                SetObservedProperty(ref _simbolGestiuneLivrare, value, nameof(SimbolGestiuneLivrare));
            }
        }

        public string GestiuneReceptie
        {
            get
            {
                return _gestiuneReceptie;
            }
            set
            {
                SetObservedProperty(ref _gestiuneReceptie, value, nameof(GestiuneReceptie));
            }
        }

        public string? SimbolGestiuneReceptie
        {
            get
            {
                return _simbolGestiuneReceptie;
            }
            set
            {
                SetObservedProperty(ref _simbolGestiuneReceptie, value, nameof(SimbolGestiuneReceptie));
            }
        }
        public string? UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                SetObservedProperty(ref _UserName, value, nameof(UserName));
            }
        }
        public string? RecordsNumber
        {
            get
            {
                return _RecordsNumber;
            }
            set
            {
                SetObservedProperty(ref _RecordsNumber, value, nameof(RecordsNumber));
            }
        }
        public ObservableCollection<TransferItemViewModel> Items
        {
            get
            {
                return _items;
            }
            private set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        /// <summary>
        /// Needed only in read-only mode, where UpdateItem scrolls its collection view to a
        /// matching row.
        /// </summary>
        public IHasCollectionView View { get; set; }

        #endregion Props

        #region Constructors
        public TransferViewModel(IInternalService service, INomenclatoareService nomenclatoareService, Transfer transfer, int articleIdentifierType, double defaultScanQuantity)
        {
            _service = service;
            _nomenclatoareService = nomenclatoareService;
            _transfer = transfer;
            // Passing a transfer means viewing a saved document; passing null means creating a new
            // one.
            Writable = transfer == null;
            _articleIdentifierType = articleIdentifierType;
            DefaultScanQuantity = defaultScanQuantity;

            // Subscribing before the rows are copied keeps RecordsNumber and the order-warehouse
            // command state correct once the constructor has filled the list.
            Items.CollectionChanged += Items_CollectionChanged;
            // Only the writable mode gets the plus glyph on the search button.
            CustomSearchButtonText = Writable ? Fonts.CirclePlus : string.Empty;

            if (transfer != null)
            {
                foreach (var item in transfer.Items)
                {
                    // A line is skipped when a row with the same article and the same order line
                    // already exists, so the first occurrence wins and later duplicates are
                    // dropped without adding their quantities; for example two lines of article 5
                    // with no order line give one row holding the first line's quantity.
                    if (Items.Where(x => x.CodArticol == item.CodArticol && x.CODCOMANDA1 == item.CODCOMANDA1).FirstOrDefault() == null)
                    {
                        // Null quantity and price become 0; ShowValues is false when there is no
                        // current user or the user lacks the permission to see document values.
                        Items.Add(new TransferItemViewModel
                        {
                            CodArticol = item.CodArticol,
                            CodInternArticol = item.CodInternArticol,
                            CodExternArticol = item.CodExternArticol,
                            Articol = item.Articol,
                            UM = item.UM,
                            Cantitate = item.Cantitate ?? 0M,
                            Pret = item.Pret ?? 0M,
                            ArticolCmd = item.ArticolCmd,
                            CodArticolCmd = item.CodArticolCmd,
                            CodUMCmd = item.CodUMCmd,
                            UMCmd = item.UMCmd,
                            DataComanda = item.DataComanda,
                            SerieComanda = item.SerieComanda,
                            NumarComanda = item.NumarComanda,
                            CodComanda = item.CodComanda,
                            Cod = item.Cod,
                            CODCOMANDA1 = item.CODCOMANDA1,
                            CodUm = item.CodUm,
                            GestiuneComanda = item.GestiuneComanda,
                            ShowValues = App.AuthenticationService.CurrentUser?.Can(Permission.AfisareValoareDocumente_ModuleInterne) ?? false
                        });
                    }
                }

                // The date is formatted as day, abbreviated month and year using the current
                // culture.
                DescDoc = $"Transfer: { transfer.SeriaDoc} {transfer.NrDoc} din { transfer.DataDoc.ToString("dd MMM yyyy")}";
                // The transfer's own warehouse is shown as the delivery warehouse; the order and
                // reception warehouses keep their placeholders.
                GestiuneLivrare = transfer.Gestiune;
                SimbolGestiuneLivrare = transfer.SimbolGestiune;
                Data = transfer.DataDoc;
            }
            else
            {
                // A new transfer is dated at the moment the page is created; the save request uses
                // its own current time instead.
                DescDoc = "Transfer nou";
                Data = DateTime.Now;
            }

            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);

            // The can-execute predicate also returns Writable; the check in the body shows a
            // message for read-only transfers if the action is invoked anyway.
            OnItemDeleteCommand = new BaseCommand(async (obj) =>
            {
                if (!Writable)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Articolul nu poate fi șters!\nModificarea transferului se poate efectua doar din WinMENTOR.", "Bine");
                    return;
                }

                // The parameter is expected to be the Id of the row to delete; an Id that matches
                // no row is ignored.
                var id = (Guid)obj;
                var item = Items.Where(x => x.Id == id).FirstOrDefault();
                if (item != null)
                    Items.Remove(item);
            }, (obj) =>
            {
                return Writable;
            });
            OnMenuCommand = new BaseCommand(ExecuteOnSaveCommand, CanExecuteOnSaveCommand);
            BarcodeScannedCommand = new BaseCommand(ExecuteBarcodeScannedCommand);
            SelectGestiuneLivrareCommand = new BaseCommand(ExecuteSelectGestiuneLivrareCommand, CanExecuteSelectGestiuneCommand);
            SelectGestiuneReceptieCommand = new BaseCommand(ExecuteSelectGestiuneReceptieCommand, CanExecuteSelectGestiuneCommand);
            SelectGestiuneComandaCommand = new BaseCommand(ExecuteSelectGestiuneComandaCommand, CanExecuteSelectGestiuneComandaCommand);
            OnArticleSearchCommand = new BaseCommand(ExecuteOnArticleSearchCommand);
            // Null when nobody is logged in or the user has no user object.
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
            ScanEnabled = true;
        }

        #endregion Constructors

        #region Command Handlers

        /// <summary>
        /// Picks the warehouse whose internal orders supply lines; it also becomes the reception
        /// warehouse and then opens the order-line search directly.
        /// </summary>
        private async void ExecuteSelectGestiuneComandaCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var result = await GetGestiune(titlu: "Gestiunea comandă");
                if (result == null) return;

                // Warehouses are identified by symbol in the save request, so one without a symbol
                // is rejected and the previous choice is kept.
                if (string.IsNullOrWhiteSpace(result.Simbol))
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu", false, "Renunță", "Reîncearcă");
                    return;
                }

                _codGestiuneComanda = result.Cod;
                SimbolGestiuneComanda = result.Simbol;
                GestiuneComanda = result.Denumire;
                // Choosing an order warehouse overwrites any reception warehouse chosen earlier.
                SimbolGestiuneReceptie = result.Simbol;
                GestiuneReceptie = result.Denumire;

                // Passing true skips the "add from internal orders?" question and goes straight to
                // SearchArticleFromInternalOrders.
                OnArticleSearchCommand.Execute(true);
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
        /// Sets only the reception warehouse; a later order-warehouse choice replaces it again.
        /// </summary>
        private async void ExecuteSelectGestiuneReceptieCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var result = await GetGestiune(titlu: "Gestiunea de receptie");
                if (result == null) return;

                if (string.IsNullOrWhiteSpace(result.Simbol))
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu", false, "Renunță", "Reîncearcă");
                    return;
                }

                SimbolGestiuneReceptie = result.Simbol;
                GestiuneReceptie = result.Denumire;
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
        /// Routes an add request either to the plain article picker or to the internal-order
        /// search, depending on the mode, the parameter and the user's answer.
        /// </summary>
        private async void ExecuteOnArticleSearchCommand(object obj)
        {
            try
            {
                IsBusy = true;

                // Anything other than a boolean true, including a null parameter, counts as false.
                var cautareArticolDinComanda = (obj as bool?).GetValueOrDefault();

                if (Writable && !cautareArticolDinComanda)
                {
                    var dlgScan = await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Adăugare articol nou", "Adaug articol din comenzi interne deschise ?", true, "Da", "Nu", "Renunță");
                    // Affirmative switches to the order search and Neutral cancels; any other
                    // answer falls through to the plain article picker.
                    switch (dlgScan)
                    {
                        case DialogButtonType.Affirmative:
                            {
                                cautareArticolDinComanda = true;
                                break;
                            }
                        case DialogButtonType.Neutral:
                            return;
                    }
                }

                // Because && binds before ||, this reads (Writable && !flag) || !Writable:
                // read-only transfers always use the picker, while writable ones use it only when
                // the order search was not chosen.
                if (Writable && !cautareArticolDinComanda || !Writable)
                {
                    var dlgArtLite = new ArticoleLiteDialog();

                    if (await dlgArtLite.Show(Application.Current.MainPage.Navigation) == DialogButtonType.Ok)
                    {
                        if (dlgArtLite.SelectedItem is WMArticolBaseInfo item)
                        {
                            // Adds one unit, or increases an existing row of that article by one;
                            // in read-only mode UpdateItem only scrolls to the row instead.
                            await UpdateItem(item.Cod, 1, false);
                        }
                    }
                }
                else
                {
                    await SearchArticleFromInternalOrders();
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

        private bool CanExecuteSelectGestiuneCommand(object arg)
        {
            return Writable;
        }

        /// <summary>
        /// The order warehouse can be changed only while no row is linked to an order line;
        /// Items_CollectionChanged re-raises this check after every add or remove.
        /// </summary>
        private bool CanExecuteSelectGestiuneComandaCommand(object arg)
        {
            return Writable && Items.Where(x => x.CODCOMANDA1 != null).Count() == 0;
        }

        /// <summary>
        /// Loads the warehouses of the current company and lets the user pick one, returning null
        /// when the dialog is not confirmed or nothing is selected.
        /// </summary>
        async Task<WMGestiune?> GetGestiune(string titlu, string? currentSimbol = null)
        {
            var gestiuniResult = await _nomenclatoareService.Gestiuni(DataSource.Instance.CurrentWMFirma.Cod);
            // Transport failures and service-reported errors both throw, so the calling handlers
            // show them through App.ExceptionHandler.
            if (!gestiuniResult.IsSuccessStatusCode) throw new Exception(gestiuniResult.StatusMessage);
            if (!gestiuniResult.Data.Success) throw new Exception(gestiuniResult.Data.ErrorMessage);

            // currentSimbol, when given, preselects the matching warehouse; none of the callers
            // here pass it, so the dialog opens with no preselection.
            int? selectedItemCod = null;
            if (!string.IsNullOrWhiteSpace(currentSimbol))
            {
                var curent = gestiuniResult.Data.Gestiuni.Where(X => X.Simbol == currentSimbol).FirstOrDefault();
                selectedItemCod = curent?.Cod;
            }
            var dlg = new GestiuniDialog(gestiuniResult.Data.Gestiuni, selectedItemCod, titlu);
            if (await dlg.Show(Application.Current.MainPage.Navigation) == DialogButtonType.Ok && dlg.SelectedItem != null)
            {
                // The "as" cast also yields null if the selected object is not a WMGestiune.
                return dlg.SelectedItem as WMGestiune;
            }
            return null;
        }

        private async void ExecuteSelectGestiuneLivrareCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var result = await GetGestiune(titlu: "Gestiunea de livrare");
                if (result == null) return;

                if (string.IsNullOrWhiteSpace(result.Simbol))
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu", false, "Renunță", "Reîncearcă");
                    return;
                }

                SimbolGestiuneLivrare = result.Simbol;
                GestiuneLivrare = result.Denumire;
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
        /// Lets the user pick lines from open internal orders of the order warehouse and adds each
        /// one not already present as a row.
        /// </summary>
        private async Task SearchArticleFromInternalOrders()
        {
            // Without an order warehouse this starts its selection and stops; a valid selection
            // there reopens the search with true, so the user ends up in this dialog after all.
            if (string.IsNullOrWhiteSpace(SimbolGestiuneComanda))
            {
                SelectGestiuneComandaCommand.Execute(null);
                return;
            }

            var dlg = new SearchInternalOrderGestItemWithHeaderDialog($"Articole comenzi de la gestiunea {GestiuneComanda}", _service, _codGestiuneComanda, true);

            if (await dlg.Show(Application.Current.MainPage.Navigation) == DialogButtonType.Ok)
            {
                foreach (var group in dlg.SelectedGroups)
                {
                    foreach (var item in group.Where(x => x.Selected))
                    {
                        // A row is identified here by article plus order line, so the same article
                        // from two different order lines gives two rows, while a line already on
                        // the transfer is skipped and its quantity left unchanged.
                        var existing = Items.Where(x => x.CodArticol == item.IdArticleObject && x.CODCOMANDA1 == item.CodItem).FirstOrDefault();
                        if (existing == null)
                        {
                            // The quantity is the amount still remaining on the order line, and
                            // the secondary unit of measure is used both for the row and for the
                            // order fields.
                            Items.Add(new TransferItemViewModel
                            {
                                CodArticol = item.IdArticleObject,
                                CodInternArticol = item.InternalCode,
                                CodExternArticol = item.ExternalCode,
                                Articol = item.ArticleName,
                                UM = item.UmSecundara,
                                Cantitate = item.QuantityRemained,
                                Pret = item.Price,
                                DataComanda = group.DataDocument,
                                SerieComanda = group.SerieDocument,
                                NumarComanda = group.NumarDocument,
                                CodComanda = group.CodComanda,
                                Cod = 0,
                                CODCOMANDA1 = item.CodItem,
                                CodUm = item.CodUmSecundara,
                                GestiuneComanda = GestiuneComanda,
                                ArticolCmd = item.ArticleName,
                                CodArticolCmd = item.IdArticleObject,
                                CodUMCmd = item.CodUmSecundara,
                                UMCmd = item.UmSecundara,
                                ShowValues = App.AuthenticationService.CurrentUser?.Can(Permission.AfisareValoareDocumente_ModuleInterne) ?? false

                            });
                        }
                    }
                }
            }
        }

        private bool CanExecuteOnSaveCommand(object arg)
        {
            return Writable;
        }

        /// <summary>
        /// Asks for confirmation, checks the delivery warehouse and that there is at least one row,
        /// builds the request from Items and posts it; on success the page is popped.
        /// </summary>
        private async void ExecuteOnSaveCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var dialogRes = await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Salvare", "Salvez transferul în WinMentor?", false, "Da", "Nu", "Renunță");
                // Only an explicit "Da" continues; "Nu" and "Renunță" both abort without saving.
                if (dialogRes != DialogButtonType.Affirmative) return;

                // Only the delivery warehouse is checked here; an empty reception symbol is sent
                // as it is.
                if (string.IsNullOrWhiteSpace(SimbolGestiuneLivrare))
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Gestiune de livrare este obligatorie", false, "Renunță", "Reîncearcă");
                    return;
                }

                if (Items.Count == 0)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Transferul trebuie să conțină cel puțin o linie", false, "Renunță", "Reîncearcă");
                    return;
                }

                var saveItems = new List<SaveTransferItem>();
                foreach (var item in Items)
                {
                    var idArticol = string.Empty;
                    // For example, with type 1 a row whose external code is "X-12" is sent with
                    // IDArticol "X-12", while type 2 would send its numeric CodArticol as text.
                    switch (_articleIdentifierType)
                    {
                        case 0:
                            idArticol = item.CodInternArticol;
                            break;
                        case 1:
                            idArticol = item.CodExternArticol;
                            break;
                        case 2:
                        default:
                            idArticol = item.CodArticol.ToString();
                            break;
                    }

                    // CodLinieCmd is null for rows not taken from an order, because a null or
                    // non-positive CODCOMANDA1 fails the greater-than test.
                    saveItems.Add(new SaveTransferItem
                    {
                        IDArticol = idArticol.ToString(),
                        Cant = item.Cantitate,
                        UM = item.UM,
                        SimbolGestiuneLivrare = SimbolGestiuneLivrare,
                        CodLinieCmd = item.CODCOMANDA1 > 0 ? item.CODCOMANDA1 : null
                    });
                }

                // The period directory and the document date both come from the save time, not
                // from the Data property shown on the page.
                var request = new AddTransferRequest()
                {
                    Cod = DataSource.Instance.CurrentWMFirma.Cod,
                    CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                    Luna = RenteRio.WinMENTOR.Sdk.Utils.GetWinMENTORDirectoryFromDate(DateTime.Now),
                    Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat,
                    Data = DateTime.Now,
                    SimbolGestiuneComanda = string.IsNullOrWhiteSpace(SimbolGestiuneComanda) ? SimbolGestiuneReceptie : SimbolGestiuneComanda,
                    SimbolGestiuneReceptie = SimbolGestiuneReceptie,
                    Items = saveItems
                };

                var saveResult = await _service.AddTransfer(request);
                if (!saveResult.IsSuccessStatusCode) throw new Exception(saveResult.StatusMessage);
                // An error containing "NEOPERAT" is shown in a dialog and execution then continues
                // to the pop below, so the page still closes; any other error throws and the page
                // stays open.
                if (!saveResult.Data.Success)
                {
                    if (saveResult.Data.ErrorMessage.Contains("NEOPERAT"))
                    {
                        await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", saveResult.Data.ErrorMessage, false, "Renunță", "Reîncearcă");
                    }
                    else
                    {
                        throw new Exception(saveResult.Data.ErrorMessage);
                    }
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
        /// Looks up a scanned barcode and adds the article it belongs to with the quantity carried
        /// by the scan.
        /// </summary>
        private async void ExecuteBarcodeScannedCommand(object obj)
        {

            try
            {
                IsBusy = true;
                // The parameter is expected to be BarcodeScannedArgs; its Quantity is converted to
                // decimal for UpdateItem.
                var args = (BarcodeScannedArgs)obj;

                var codbareResult = await _nomenclatoareService.InfoCodBareArticol(DataSource.Instance.CurrentWMFirma.Cod, args.Barcode);

                // A transport failure, a service error and an unknown barcode each end with their
                // own dialog instead of an exception.
                if (!codbareResult.IsSuccessStatusCode)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire cod EAN", codbareResult.StatusMessage, false, "Renunță", "Reîncearcă");
                    return;
                }

                if (!codbareResult.Data.Success)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire cod EAN", codbareResult.Data.ErrorMessage, false, "Renunță", "Reîncearcă");
                    return;
                }

                if (codbareResult.Data.Data == null)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul {args.Barcode} nu a fost găsit", "Bine");
                    return;
                }

                var infoCodBare = codbareResult.Data.Data;

                // false means a repeated scan adds to the existing row rather than replacing its
                // quantity.
                await UpdateItem(infoCodBare.CodArticol, (decimal)args.Quantity, false);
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
        /// Adds or updates a row for an article in writable mode, and in read-only mode only
        /// scrolls to it; overrideQuantity chooses between adding to and replacing an existing
        /// row's quantity.
        /// </summary>
        public async Task UpdateItem(int codArticol, decimal quantity, bool overrideQuantity)
        {
            if (Writable)
            {
                // The article is looked up again by its code for the current company and subunit,
                // so the row gets current codes, name, unit and price.
                var articleResult = await MobileRestApi.Instance.InfoArticole(new InfoArticleParam
                {
                    CodArticol = codArticol,
                    CodClient = null,
                    CodGestiune = null,
                    Denumire = string.Empty,
                    CodIntern = string.Empty,
                    CodExtern = string.Empty,
                    CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                    CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod
                });

                if (!articleResult.Success)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire informații articol", articleResult.ErrorMessage, false, "Renunță", "Reîncearcă");
                    return;
                }

                // Both zero matches and more than one match stop without changing Items.
                if (articleResult.InfoArticole == null || articleResult.InfoArticole.Count() == 0)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Articolul  nu a fost găsit", "Bine");
                    return;
                }

                if (articleResult.InfoArticole.Count() > 1)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul a fost găsit de {articleResult.InfoArticole.Count()} ori", "Bine");
                    return;
                }

                var infArticol = articleResult.InfoArticole.First();

                // Matching here is on CodArticol alone, so an article already present through an
                // order line gets the quantity added to that first row; for example a row of 2 and
                // a quantity of 1 gives 3, or 1 when overrideQuantity is true.
                var exists = Items.Where(x => x.CodArticol == codArticol).FirstOrDefault();
                if (exists == null)
                {
                    // Rows added here carry no order data, so their DataComanda is unset and their
                    // quantity stays editable; the price is the default sale price with VAT, or 0
                    // when there is none.
                    Items.Add(new TransferItemViewModel
                    {
                        CodArticol = infArticol.Articol.Cod,
                        CodInternArticol = infArticol.Articol.CodIntern,
                        CodExternArticol = infArticol.Articol.CodExtern,
                        Articol = infArticol.Articol.Denumire,
                        UM = infArticol.Articol.UM,
                        Cantitate = quantity,
                        Pret = infArticol.Articol.PretImplicitCuTVA?.PretVanzare ?? 0,
                        ShowValues = App.AuthenticationService.CurrentUser?.Can(Permission.AfisareValoareDocumente_ModuleInterne) ?? false,
                        GestiuneComanda = GestiuneComanda,
                        CodUm = infArticol.Articol.CodUM
                    });
                }
                else if (!overrideQuantity)
                {
                    exists.Cantitate += quantity;
                }
                else
                {
                    exists.Cantitate = quantity;
                }
            }
            else
            {
                // In read-only mode nothing is added; the first row of the article is scrolled to
                // the top, or a message says it is not on the transfer.
                var existing = Items.Where(x => x.CodArticol == codArticol).FirstOrDefault();
                if (existing != null)
                {
                    View.CollectionView.ScrollTo(existing, null, ScrollToPosition.Start, false);
                }
                else
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Articolul nu există pe transfer!", "Bine");
                }
            }
        }


        /// <summary>
        /// Opens a quantity editor for the tapped row; it does nothing on read-only transfers and
        /// refuses rows linked to an order.
        /// </summary>
        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                if (!Writable) return;

                IsBusy = true;

                // The parameter is expected to be the row's Id; an unknown Id simply returns, and
                // the finally block still clears IsBusy.
                var id = (Guid)obj;
                var item = Items.Where(x => x.Id == id).FirstOrDefault();
                if (item == null) return;

                // Rows that reference an order line keep the quantity taken from that order.
                if (item.DataComanda.HasValue)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul nu poate fi modificat pentru că face referire la o linie din comanda {item.DescriereComanda}", "Bine");
                    return;
                }

                // The editor works in double, so the current quantity is converted for it and its
                // result converted back to decimal.
                var dlg = new NumericInput("Introduceți cantitatea", (double)item.Cantitate);
                if (await dlg.Show(Application.Current.MainPage.Navigation) == DialogButtonType.Ok)
                {
                    item.Cantitate = (decimal)dlg.Value;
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

        #endregion Command Handlers

        /// <summary>
        /// Scanning is switched off when the model is disposed, after the base class has done its
        /// own disposal.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            ScanEnabled = false;
        }

        /// <summary>
        /// Runs on every add or remove: it re-evaluates whether the order warehouse can still be
        /// chosen and rebuilds the record count text, for example "3 records".
        /// </summary>
        void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            (SelectGestiuneComandaCommand as BaseCommand)?.RaiseCanExecuteChanged();
            RecordsNumber = $"{Items.Count()} records";
        }
    }
}
