/*
 * Drives the screen for one NotaDePredare document, in one of two modes chosen by the constructor
 * argument. An existing document opens read-only: its lines are grouped by article, UM, price and
 * TVA. A null document starts a new, writable one that fills up through barcode scans and article
 * searches, both routed into UpdateItem. Items, SimbolGestiune and Writable are the state that all
 * the commands share. The menu command checks that state, turns every line into a save request,
 * sends it through the incoming service and then pops the page. In read-only mode UpdateItem only
 * scrolls, so View must be assigned before a scan arrives.
 */
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.Mobitools.ApiClient.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.WinMENTOR.Sdk;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres;
using RenteRio.WinMENTOR.API.Models.Intrari.Requests;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;
using RenteRio.InventoryMobile.Core.Services.Requests.Incoming;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.XamarinForms;
using static RenteRio.XamarinForms.BarCodeReader;
using RenteRio.XamarinForms.UI.Interfaces;
using RenteRio.WinMENTOR.Sdk.Entities.Intrari;
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;

namespace RenteRio.InventoryMobile.UI.ViewModels.Incoming
{
    /// <summary>
    /// Exposes bindable properties and commands; Items is also the source for the grouped list that
    /// View shows.
    /// </summary>
    public class NotaDePredareViewModel : BaseViewModel, IHasCollectionViewModel
    {
        #region Private Members

        /// <summary>
        /// Fixed in the constructor: true only for a new document. It decides both CanExecute
        /// results and which branch UpdateItem takes.
        /// </summary>
        private bool _writable;
        private bool _scanEnabled;
        private bool _scanning;
        /// <summary>
        /// Text shown until a gestiune is loaded from the document or picked through
        /// SelectGestiuneCommand.
        /// </summary>
        private string _gestiune = "...";
        /// <summary>
        /// Must be non-blank before saving, where it is sent as GestiuneProd; GetGestiune also uses
        /// it to preselect the current entry.
        /// </summary>
        private string _simbolGestiune;
        private string _UserName;
        private string _RecordsNumber;
        /// <summary>
        /// Each group is itself a collection of line view models, which the code enumerates, adds
        /// to, clears and filters.
        /// </summary>
        private ObservableCollection<NotaDePredareReadOnlyGroupedItemViewModel> _items = new ObservableCollection<NotaDePredareReadOnlyGroupedItemViewModel>();
        IIncomingService _service;
        INomenclatoareService _nomenclatoareService;
        NotaDePredare _notaDePredare;
        /// <summary>
        /// Chooses which article code is sent as IDArticol on save: 0 sends the intern code, 1 the
        /// extern code, any other value CodArticol.
        /// </summary>
        int _articleIdentifierType;
        #endregion

        #region Public Properties
        public ICommand OnItemSelectedCommand { get; private set; }
        public ICommand OnMenuCommand { get; private set; }
        public ICommand SelectGestiuneCommand { get; private set; }
        /// <summary>
        /// These two commands have public setters, unlike the other commands, so the view side can
        /// replace them.
        /// </summary>
        public ICommand OnArticleSearchCommand { get; set; }
        public ICommand BarcodeScannedCommand { get; set; }
        public ICommand SplitRecordCommand { get; private set; }

        public bool Writable
        {
            get { return _writable; }
            set { SetObservedProperty(ref _writable, value); }
        }

        public bool ScanEnabled
        {
            get { return _scanEnabled; }
            set { SetObservedProperty(ref _scanEnabled, value); }
        }

        public bool Scanning
        {
            get { return _scanning; }
            set { SetObservedProperty(ref _scanning, value); }
        }

        /// <summary>
        /// Plain auto-properties with no change notification; only the constructor sets them.
        /// </summary>
        public string DescDoc { get; set; }
        public DateTime Data { get; set; }

        public string Gestiune
        {
            get { return _gestiune; }
            set { SetObservedProperty(ref _gestiune, value); }
        }

        public string SimbolGestiune
        {
            get { return _simbolGestiune; }
            set { SetObservedProperty(ref _simbolGestiune, value); }
        }

        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                SetObservedProperty(ref _UserName, value);
            }
        }

        /// <summary>
        /// Computed once in the constructor from the initial group count, so later scans or
        /// deletions do not change it.
        /// </summary>
        public string RecordsNumber
        {
            get
            {
                return _RecordsNumber;
            }
            set
            {
                SetObservedProperty(ref _RecordsNumber, value);
            }
        }

        /// <summary>
        /// The private setter raises a notification, but the constructor adds to the existing
        /// collection instead of replacing it.
        /// </summary>
        public ObservableCollection<NotaDePredareReadOnlyGroupedItemViewModel> Items
        {
            get { return _items; }
            private set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        /// <summary>
        /// Used only by the read-only branch of UpdateItem to scroll the list to an article's
        /// group.
        /// </summary>
        public IHasCollectionView View { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// A null notaDePredare means a new writable document dated now. Otherwise the view model
        /// is read-only and its Items are rebuilt from the document's lines.
        /// </summary>
        public NotaDePredareViewModel(IIncomingService service, INomenclatoareService nomenclatoareService, NotaDePredare notaDePredare, int articleIdentifierType)
        {
            _service = service;
            _nomenclatoareService = nomenclatoareService;
            _notaDePredare = notaDePredare;
            Writable = notaDePredare == null;
            _articleIdentifierType = articleIdentifierType;

            // Groups are assembled in a local list first and copied into Items afterwards, so the
            // grouping lookup runs on a plain list.
            var items = new List<NotaDePredareReadOnlyGroupedItemViewModel>();

            if (notaDePredare != null)
            {

                foreach (var item in notaDePredare.Items)
                {
                    // A line joins a group only when CodArticol, UM, price and TVA all match, with
                    // a null price counted as 0. Lines at prices 10 and 12 for the same article
                    // form two groups, while lines at a null price and at 0 share one.
                    var groupedItemsViewModel = items
                        .Where(x => x.CodArticol == item.CodArticol && x.Um == item.UM && x.Pret == item.Pret.GetValueOrDefault() && x.TVA == item.TVA)
                        .FirstOrDefault();
                    if (groupedItemsViewModel == null)
                    {
                        groupedItemsViewModel = new NotaDePredareReadOnlyGroupedItemViewModel(new List<NotaDePredareReadOnlyItemViewModel>())
                        {
                            ArticleName = item.Articol,
                            Um = item.UM,
                            Pret = item.Pret.GetValueOrDefault(),
                            TVA = item.TVA,
                            CodArticol = item.CodArticol,
                            CodExternArticol = item.CodExternArticol,
                            CodInternArticol = item.CodInternArticol
                        };
                        items.Add(groupedItemsViewModel);
                    }

                    // Each document line becomes one child of its group, keeping its quantity
                    // (null becomes 0) and its order references.
                    groupedItemsViewModel.Add(new NotaDePredareReadOnlyItemViewModel()
                    {
                        Cantitate = item.Cantitate.GetValueOrDefault(),
                        ArticolCmd = item.ArticolCmd,
                        DataComanda = item.DataComanda,
                        GestiuneComanda = item.GestiuneComanda,
                        NumarComanda = item.NumarComanda,
                        SerieComanda = item.SerieComanda,
                        UMCmd = item.UMCmd,
                        CodLinieCmd = item.CodArticolCmd
                    });
                }

                foreach (var item in items)
                {
                    Items.Add(item);
                }

                // Produces, for example, "Notă de predare: AB 15 din 03 Mar 2023"; the month name
                // follows the current culture.
                DescDoc = $"Notă de predare: {notaDePredare.SeriaDoc} {notaDePredare.NrDoc} din {notaDePredare.DataDoc.ToString("dd MMM yyyy")}";
                Gestiune = notaDePredare.Gestiune;
                SimbolGestiune = notaDePredare.SimbolGestiune;
                Data = notaDePredare.DataDoc;
            }
            else
            {
                // A new document keeps Gestiune at its initial text until the user selects one.
                DescDoc = $"Notă de predare nouă";
                Data = DateTime.Now;
            }

            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
            // The menu and gestiune commands are enabled only while Writable holds; Writable is
            // assigned earlier in the constructor.
            OnMenuCommand = new BaseCommand(ExecuteOnMenuCommand, CanExecuteOnMenuCommand);
            BarcodeScannedCommand = new BaseCommand(ExecuteBarcodeScannedCommand);
            SplitRecordCommand = new BaseCommand(ExecuteSplitRecordCommand);
            SelectGestiuneCommand = new BaseCommand(ExecuteSelectGestiuneCommand, CanExecuteSelectGestiuneCommand);
            OnArticleSearchCommand = new BaseCommand(ExecuteOnArticleSearchCommand);

            // Null when there is no current user or the user has no User object.
            UserName = SecurityBLL.CurrentUser?.User?.UserID;
            RecordsNumber = $"{Items.Count()} records";

            // Cleared again in OnDispose.
            ScanEnabled = true;
        }
        #endregion

        #region Command Implementation
        /// <summary>
        /// Opens the article search dialog and adds one unit of the chosen article. UpdateItem is
        /// told to add the unit to the article's free line rather than overwrite it.
        /// </summary>
        private async void ExecuteOnArticleSearchCommand(object obj)
        {
            try
            {
                IsBusy = true;
                ArticoleLiteDialog dlgArtLite = new ArticoleLiteDialog();
                var answer = await dlgArtLite.Show(Application.Current.MainPage.Navigation, true);
                if (answer == DialogButtonType.Ok)
                {
                    // Only a WMArticolBaseInfo selection is used; any other selected value, or
                    // none, adds nothing.
                    if (dlgArtLite.SelectedItem is WMArticolBaseInfo artItem)
                    {
                        await UpdateItem(artItem.Cod,1.00M,false);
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

        private bool CanExecuteSelectGestiuneCommand(object arg)
        {
            return Writable;
        }

        /// <summary>
        /// Loads the gestiuni of the current firm and throws on an HTTP or API failure; callers
        /// report that through their catch. Returns the chosen WMGestiune, or null when the dialog
        /// is cancelled or nothing is selected.
        /// </summary>
        private async Task<WMGestiune> GetGestiune(string title)
        {
            var response = await _nomenclatoareService.Gestiuni(DataSource.Instance.CurrentWMFirma.Cod);

            if (!response.IsSuccessStatusCode)
            {
                throw new Exception(response.StatusMessage);
            }
            if (!response.Data.Success)
            {
                throw new Exception(response.Data.ErrorMessage);
            }


            int? selectedValueCod = null;

            // Preselects by finding the Cod of the entry whose Simbol equals the current symbol;
            // with no match, nothing is preselected.
            if (!string.IsNullOrWhiteSpace(SimbolGestiune))
                selectedValueCod = response.Data.Gestiuni.Where(X => X.Simbol == SimbolGestiune).FirstOrDefault()?.Cod;

            var dlg = new GestiuniDialog(response.Data.Gestiuni, selectedValueCod, title);
            var answer = await dlg.Show(Application.Current.MainPage.Navigation, true);
            if (answer == DialogButtonType.Ok && dlg.SelectedItem != null)
            {
                // The as cast also yields null when the selected item is not a WMGestiune.
                return dlg.SelectedItem as WMGestiune;
            }
            return default;
        }

        /// <summary>
        /// Sets SimbolGestiune and Gestiune from the user's choice; a cancelled dialog leaves both
        /// unchanged.
        /// </summary>
        private async void ExecuteSelectGestiuneCommand(object obj)
        {
            try
            {
                IsBusy = true;

                WMGestiune selectedGestiune = await GetGestiune("Gestiunea de consum");
                if (selectedGestiune == null)
                    return;

                // A gestiune without a symbol is refused here, because saving needs a non-blank
                // SimbolGestiune.
                if (string.IsNullOrWhiteSpace(selectedGestiune.Simbol))
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu", false, negativeButtonText: "Renunță", positiveButtonText: "Reîncearcă");
                    return;
                }

                this.SimbolGestiune = selectedGestiune.Simbol;
                this.Gestiune = selectedGestiune.Denumire;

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

        private bool CanExecuteOnMenuCommand(object arg)
        {
            return Writable;
        }

        /// <summary>
        /// The argument must be a group. The dialog gets copies of its lines, so edits made inside
        /// the dialog reach the group only when the user confirms them.
        /// </summary>
        private async void ExecuteSplitRecordCommand(object obj)
        {
            try
            {
                IsBusy = true;
                var group = (NotaDePredareReadOnlyGroupedItemViewModel)obj;

                var dlg = new NotaDePredareItemDialog(group.CodArticol, group.CodInternArticol, group.CodExternArticol, group.ArticleName, group.Um, group.Pret, group.TVA, group.Select(x => new NotaDePredareReadOnlyItemViewModel()
                {
                    ArticolCmd = x.ArticolCmd,
                    Cantitate = x.Cantitate,
                    DataComanda = x.DataComanda,
                    GestiuneComanda = x.GestiuneComanda,
                    NumarComanda = x.NumarComanda,
                    SerieComanda = x.SerieComanda,
                    UMCmd = x.UMCmd,
                    CodLinieCmd = x.CodLinieCmd
                }).ToArray());
                var answer = await dlg.Show(Application.Current.MainPage.Navigation, true);

                // Custom1 replaces every line of the group with the dialog's lines, and Delete
                // removes the whole group. Any other answer leaves the group unchanged.
                switch (answer)
                {
                    case DialogButtonType.Custom1:
                        //modify
                        group.Clear();
                        foreach (var item in dlg.Items)
                        {
                            group.Add(item);
                        }
                        break;
                    case DialogButtonType.Delete:
                        //delete
                        Items.Remove(group);
                        break;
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

        /// <summary>
        /// Asks for confirmation, checks that a gestiune and at least one group exist, and flattens
        /// every line into the save request. After sending it, the page is closed.
        /// </summary>
        private async void ExecuteOnMenuCommand(object obj)
        {
            try
            {
                IsBusy = true;
                // Only a Yes answer continues; No or Renunță ends the command with nothing sent.
                var answerConfirmWinMentor = await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Atenție", "Generez nota de predare în WinMentor?", false, "Da", "Nu", "Renunță");
                if (answerConfirmWinMentor == DialogButtonType.Yes)
                {
                    if (string.IsNullOrWhiteSpace(SimbolGestiune))
                    {
                        await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Gestiunea este obligatorie", false, negativeButtonText: "Renunță", positiveButtonText: "Reîncearcă");
                        return;
                    }

                    if (Items.Count == 0)
                    {
                        await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Nota de predare trebuie să conțină cel puțin o linie", false, negativeButtonText: "Renunță", positiveButtonText: "Reîncearcă");
                        return;
                    }

                    var items = new List<WinMENTOR.Sdk.Models.Intrari.NoteDePredare.SaveNotaDePredareItem>();

                    // One save item is produced per line, not per group: a group holding three
                    // lines yields three entries with the same IDArticol and UM.
                    foreach (var grpItem in Items)
                    {
                        foreach (var item in grpItem)
                        {
                            string codArticol = string.Empty;
                            // For example, type 1 sends CodExternArticol, while type 5 falls
                            // through to the default and sends CodArticol as text.
                            switch (_articleIdentifierType)
                            {
                                case 0: //ArticleIdentifierType.CodIntern:
                                    codArticol = grpItem.CodInternArticol;
                                    break;
                                case 1: //ArticleIdentifierType.CodExtern:
                                    codArticol = grpItem.CodExternArticol;
                                    break;
                                case 2: //ArticleIdentifierType.CodPrincipal:
                                default:
                                    codArticol = grpItem.CodArticol.ToString();
                                    break;
                            }
                            items.Add(new WinMENTOR.Sdk.Models.Intrari.NoteDePredare.SaveNotaDePredareItem()
                            {
                                IDArticol = codArticol.ToString(),
                                Cant = item.Cantitate,
                                UM = grpItem.Um,
                                SimbolGestiune = item.GestiuneComanda,
                                CodLinieCmd = item.CodLinieCmd,
                                Suplimentare = true
                            });


                        }
                    }

                    // Luna and Data both come from the current time at submission, not from the
                    // Data property.
                    var request = new AddNoteDepredareRequestWCF()
                    {
                        Request = new AddNoteDepredareRequest()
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

                    var response = await _service.AddNoteDePredare(request);

                    if (!response.IsSuccessStatusCode)
                    {
                        throw new Exception(response.StatusMessage);
                    }
                    // An error message containing "NEOPERAT" is shown to the user and the page
                    // still closes. Any other error is thrown, so the page stays open and the
                    // exception handler reports it.
                    if (!response.Data.Success)
                    {
                        if (response.Data.ErrorMessage.Contains("NEOPERAT"))
                        {
                            await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", response.Data.ErrorMessage, false, negativeButtonText: "Renunță", positiveButtonText: "Reîncearcă");
                        }
                        else
                        {
                            throw new Exception(response.Data.ErrorMessage);
                        }
                    }

                    // Reached after a successful save or after a "NEOPERAT" error message.
                    await App.HomeCoordinator.NavigationExtra.Navigation.PopAsync();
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

        /// <summary>
        /// The argument must be BarcodeScannedArgs. The barcode is resolved to an article code and
        /// its quantity is added to the article's free line.
        /// </summary>
        private async void ExecuteBarcodeScannedCommand(object obj)
        {
            try
            {
                IsBusy = true;
                var args = (BarcodeScannedArgs)obj;

                var response = await _nomenclatoareService.InfoCodBareArticol(DataSource.Instance.CurrentWMFirma.Cod, args.Barcode);

                if (!response.IsSuccessStatusCode)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire cod EAN", response.StatusMessage, false, negativeButtonText: "Renunță", positiveButtonText: "Reîncearcă");
                    return;
                }
                if (!response.Data.Success)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire cod EAN", response.Data.ErrorMessage, false, negativeButtonText: "Renunță", positiveButtonText: "Reîncearcă");
                    return;
                }
                // A successful response with no data means the barcode matched no article.
                if (response.Data.Data == null)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul {args.Barcode} nu a fost găsit", "Bine");
                    return;
                }

                var data = response.Data.Data;
                // The scanned quantity is converted to decimal and added to the article's free
                // line, not written over it.
                await UpdateItem(data.CodArticol, (decimal)args.Quantity,false);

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
        /// When Writable, looks the article up and adds or changes its free line. When read-only,
        /// it only scrolls to the article's group, or reports that the article is absent.
        /// </summary>
        public async Task UpdateItem(int codArticol, decimal quantity, bool overrideQuantity)
        {
            if (Writable)
            {
                // The lookup uses only CodArticol; the intern code, extern code and name are sent
                // empty.
                var response = await MobileRestApi.Instance.InfoArticole(new InfoArticleParam { CodFirma = DataSource.Instance.CurrentWMFirma.Cod, CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod, CodIntern = string.Empty, CodExtern = string.Empty, Denumire = string.Empty, CodArticol = codArticol });

                if (!response.Success)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire informații articol", response.ErrorMessage, false, negativeButtonText: "Renunță", positiveButtonText: "Reîncearcă");
                    return;
                }

                // Exactly one match is required; zero matches or several matches show a message
                // and change nothing.
                if ((response.InfoArticole?.Count() ?? 0) == 0)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul  nu a fost găsit", "Bine");
                    return;
                }
                else if ((response.InfoArticole?.Count() ?? 0) > 1)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul a fost găsit de {response.InfoArticole.Count()} ori", "Bine");
                    return;
                }

                var data = response.InfoArticole.First();

                // Matching here uses CodArticol alone. In writable mode every group is created
                // here, so there is one group per article.
                var groupedItemVM = Items.Where(x => x.CodArticol == codArticol).FirstOrDefault();
                if (groupedItemVM == null)
                {
                    groupedItemVM = new NotaDePredareReadOnlyGroupedItemViewModel(new List<NotaDePredareReadOnlyItemViewModel>())
                    {
                        ArticleName = data.Articol.Denumire,
                        Um = data.Articol.UM,
                        CodArticol = codArticol,
                        CodExternArticol = data.Articol.CodExtern,
                        CodInternArticol = data.Articol.CodIntern,
                        Pret = data.Articol.PretImplicitCuTVA?.PretVanzare ?? 0.00M,
                        TVA = data.Articol.TVA
                    };

                    Items.Add(groupedItemVM);
                }

                var itemVM = groupedItemVM.Where(x => x.DataComanda == null).FirstOrDefault();
                if (itemVM == null)
                {
                    itemVM = new NotaDePredareReadOnlyItemViewModel()
                    {
                        Cantitate = quantity,
                    };
                    groupedItemVM.Add(itemVM);
                }
                else
                {
                    if (overrideQuantity == false)
                    {
                        itemVM.Cantitate += quantity;
                    }
                    else
                    {
                        itemVM.Cantitate = quantity;
                    }
                }
            }
            else
            {
                // Read-only mode never changes quantities; it only brings the article's first line
                // into view.
                var groupedItemVM = Items.Where(x => x.CodArticol == codArticol).FirstOrDefault();
                if (groupedItemVM != null)
                {
                    View.CollectionView.ScrollTo(groupedItemVM.FirstOrDefault(), groupedItemVM, ScrollToPosition.Start, false);
                }
                else
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul nu există pe nota de predare!", "Bine");
                    return;
                }
            }
        }

        /// <summary>
        /// The argument must be the Guid of a line. Only a line linked to an order (DataComanda
        /// set) opens the order details page; any other selection is ignored.
        /// </summary>
        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                IsBusy = true;


                var guid = (Guid)obj;
                var groupedItemVM = Items.Where(x => x.ContainsNotaDePredareItemViewModel(guid)).FirstOrDefault();
                if (groupedItemVM == null)
                    return;
                var itemVM = groupedItemVM.GetNotaDePredareItemViewModel(guid);
                if (itemVM == null)
                    return;

                if (itemVM.DataComanda == null)
                    return;

                await new InfoNotaDePredareCmd()
                {
                    BindingContext = itemVM
                }.Show(Application.Current.MainPage.Navigation);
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
        /// Turns scanning off after the base disposal runs.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            ScanEnabled = false;
        }
        #endregion
    }
}
