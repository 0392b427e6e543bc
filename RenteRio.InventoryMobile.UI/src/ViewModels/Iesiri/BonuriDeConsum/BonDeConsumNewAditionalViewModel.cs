/*
 * Builds an additional consumption voucher on a mobile page. The user gathers articles by search
 * or barcode, then picks a production warehouse for consumption, an optional default delivery
 * warehouse, a consumption type and lines from open production orders, and submits. Every change
 * to the article list or to the chosen order lines ends in RecalculateOrdersItems, which clears
 * OrderAditionalItems and rebuilds it by spreading each article's quantity over the chosen order
 * lines. AditionalItems and _selectedOrdersGroups are the editable state; OrderAditionalItems is
 * derived from them, and ExecuteOnMenuCommand sends those derived lines to the outgoing service
 * before popping the page. Each command handler sends exceptions to App.ExceptionHandler, and most
 * also raise IsBusy while they work.
 */
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.BarCodeReader;
using RenteRio.XamarinForms.UI.Interfaces;
using RenteRio.Http;
using RenteRio.InventoryMobile.Core;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.Models.AuthenticatedUser;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.InventoryMobile.UI.ViewModels.Internal;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Items;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.Sdk;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Models.Iesiri.BonuriDeConsum;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum
{
    public class BonDeConsumNewAditionalViewModel : BaseViewModel, IHasCollectionViewModel
    {
        /// <summary>
        /// Exposed as ScanEnabled; the constructor sets it to true and OnDispose sets it back to
        /// false.
        /// </summary>
        private bool _scanEnabled;
        private bool _scanning;
        /// <summary>
        /// Consumption type sent in the request; the picker in ExecuteSelectTipConsumCommand sets
        /// it.
        /// </summary>
        private TipConsumEnum _tipConsum;
        /// <summary>
        /// Tab index 1 makes RecordsNumber count order groups; any other value makes it count
        /// articles.
        /// </summary>
        private int _selectedTabIndex;

        public ICommand OnItemSelectedCommand { get; private set; }
        public ICommand OnDeleteItemCommand { get; private set; }
        public ICommand OnDeleteOrderItemCommand { get; private set; }
        public ICommand OnMenuCommand { get; private set; }
        public ICommand SelectGestiuneCommand { get; private set; }
        public ICommand SelectGestiuneDeLivrareImplicitaCommand { get; private set; }
        public ICommand SelectTipConsumCommand { get; private set; }
        public ICommand OnArticleSearchCommand { get; set; }
        public ICommand BarcodeScannedCommand { get; set; }
        public ICommand SelectOrderItemsCommand { get; private set; }

        public bool ScanEnabled 
        {
            get { return _scanEnabled; }
            set { SetObservedProperty(ref _scanEnabled, value); }
        }

        public bool Scanning
        {
            get{ return  _scanning; }
            set { SetObservedProperty(ref _scanning, value); }
        }

        public TipConsumEnum TipConsum
        {
            get { return _tipConsum; }
            set { SetObservedProperty(ref _tipConsum, value); }
        }

        public int SelectedTabIndex
        {
            get { return _selectedTabIndex; }
            set 
            { 
                SetObservedProperty(ref _selectedTabIndex, value);
                // The counter depends on the current tab, so it is recomputed on every tab switch.
                RefreshRecordNumbers();
            }
        }

        /// <summary>
        /// "..." is the display placeholder while no consumption warehouse is chosen; validation
        /// and the request use SimbolGestiune, not this name.
        /// </summary>
        private string _gestiune = "...";
        public string Gestiune
        {
            get { return _gestiune; }
            set { SetObservedProperty(ref _gestiune, value); }
        }

        /// <summary>
        /// A blank value blocks submission in ExecuteOnMenuCommand and becomes SimbolGestiuneConsum
        /// when set.
        /// </summary>
        private string _simbolGestiune;
        public string SimbolGestiune
        {
            get { return _simbolGestiune; }
            set { SetObservedProperty(ref _simbolGestiune, value); }
        }

        /// <summary>
        /// Display name of the default delivery warehouse, "..." while none is chosen.
        /// </summary>
        private string _gestiuneDeLivrareImplicita = "...";
        public string GestiuneDeLivrareImplicita
        {
            get { return _gestiuneDeLivrareImplicita; }
            set { SetObservedProperty(ref _gestiuneDeLivrareImplicita, value); }
        }

        private string _simbolGestiuneDeLivrareImplicita;
        public string SimbolGestiuneDeLivrareImplicita
        {
            get { return _simbolGestiuneDeLivrareImplicita; }
            set 
            { 
                SetObservedProperty(ref _simbolGestiuneDeLivrareImplicita, value);

                // Clearing the symbol also resets the display name to the placeholder so the two
                // stay consistent. A blank symbol makes UpdateItem ask for a delivery warehouse
                // for each new article.
                if (string.IsNullOrWhiteSpace(value))
                {
                    GestiuneDeLivrareImplicita = "...";
                }
            }
        }

        private string _UserName;
        public string UserName
        {
            get { return _UserName; }
            set { SetObservedProperty(ref _UserName, value); }
        }

        /// <summary>
        /// Text such as "3 records": articles on the first tab, or order groups (not their lines)
        /// on tab 1.
        /// </summary>
        private string _RecordsNumber;
        public string RecordsNumber
        {
            get { return _RecordsNumber; }
            set { SetObservedProperty(ref _RecordsNumber, value); }
        }

        /// <summary>
        /// Holds at most one entry per CodArticol, because UpdateItem adds to an existing entry
        /// instead of appending a second one. Delete and edit therefore look rows up by CodArticol.
        /// </summary>
        private ObservableCollection<BonDeConsumItemAditionalViewModel> _aditionalItems = new ObservableCollection<BonDeConsumItemAditionalViewModel>();
        public ObservableCollection<BonDeConsumItemAditionalViewModel> AditionalItems
        {
            get => _aditionalItems;
            private set
            {
                _aditionalItems = value;
                OnPropertyChanged(nameof(AditionalItems));
            }
        }

        /// <summary>
        /// Derived from AditionalItems and _selectedOrdersGroups by RecalculateOrdersItems. It is
        /// cleared and refilled on every change, so any edit made directly to its entries is lost
        /// the next time it is rebuilt.
        /// </summary>
        private ObservableCollection<BonDeConsumItemAditionalGroupedLinieComandaViewModel> _orderAditionalItems = new ObservableCollection<BonDeConsumItemAditionalGroupedLinieComandaViewModel>();
        public ObservableCollection<BonDeConsumItemAditionalGroupedLinieComandaViewModel> OrderAditionalItems
        {
            get => _orderAditionalItems;
            private set
            {
                _orderAditionalItems = value;
                OnPropertyChanged(nameof(OrderAditionalItems));
            }
        }

        public IHasCollectionView View { get; set; }

        /// <summary>
        /// Order lines picked through the search dialog, grouped by order header; null until the
        /// first selection. Deleting a line edits these groups in place, and a group is dropped
        /// once it becomes empty.
        /// </summary>
        private IEnumerable<GroupedInternalOrderItemHeaderViewModel> _selectedOrdersGroups;
        private IOutgoingService _service;
        private readonly INomenclatoareService _nomenclatoareService;
        private readonly IInternalService _internalService;
        /// <summary>
        /// Chooses which article code goes into each request line: 0 the internal code, 1 the
        /// external code, any other value the numeric article code.
        /// </summary>
        private readonly int _articleIdentifierType;

        public BonDeConsumNewAditionalViewModel(IOutgoingService service, IInternalService internalService, INomenclatoareService nomenclatoareService, int articleIdentifierType)
        {
            _service = service;
            _nomenclatoareService = nomenclatoareService;
            _internalService = internalService;
            _articleIdentifierType = articleIdentifierType;

            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
            OnDeleteItemCommand = new BaseCommand(ExecuteOnDeleteItemCommand);
            OnDeleteOrderItemCommand = new BaseCommand(ExecuteOnDeleteOrderItemCommand);
            OnMenuCommand = new BaseCommand(ExecuteOnMenuCommand);
            BarcodeScannedCommand = new BaseCommand(ExecuteBarcodeScannedCommand);
            SelectOrderItemsCommand = new BaseCommand(ExecuteSelectOrderItemsCommand);
            SelectGestiuneCommand = new BaseCommand(ExecuteSelectGestiuneCommand);
            SelectGestiuneDeLivrareImplicitaCommand = new BaseCommand(ExecuteSelectGestiuneDeLivrareImplicitaCommand);
            SelectTipConsumCommand = new BaseCommand(ExecuteSelectTipConsumCommand);
            OnArticleSearchCommand = new BaseCommand(ExecuteOnArticleSearchCommand);

            // Any add, remove or clear on either collection refreshes RecordsNumber, so the Clear
            // in RecalculateOrdersItems also updates the count.
            _orderAditionalItems.CollectionChanged += Items_CollectionChanged;
            _aditionalItems.CollectionChanged += Items_CollectionChanged;

            // Null when there is no current user.
            UserName = SecurityBLL.CurrentUser?.User?.UserID;
            RefreshRecordNumbers();
            ScanEnabled = true;
        }

        /// <summary>
        /// obj is an order line's CodItem boxed as int; any other type throws into
        /// App.ExceptionHandler. Only Yes continues, and both other buttons leave the lines
        /// untouched.
        /// </summary>
        private async void ExecuteOnDeleteOrderItemCommand(object obj)
        {
            try
            {
            var answer = await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Șterg linia selectată?", false, "Da", "Nu", "Renunță");
            if (answer != DialogButtonType.Yes)
                return;

            int codItem = (int)(obj);
            // Takes the first group that contains the code; a null list or no match ends silently.
            GroupedInternalOrderItemHeaderViewModel grp = _selectedOrdersGroups?.FirstOrDefault(x => x.Exists(e => e.CodItem == codItem));
            if (grp == null)
                return;

            // Removes every line with that code from the group, then drops the group once it is
            // empty so no empty header is left.
            grp.RemoveAll(x => x.CodItem == codItem);
            if (grp.Count == 0)
            {
                // A new list is built because the field is typed as IEnumerable and has no
                // in-place remove.
                _selectedOrdersGroups = _selectedOrdersGroups.Where(x => x != grp).ToList();
            }

            // The shares depend on the remaining quantity of all selected lines, so every derived
            // line changes, not only the deleted one.
            RecalculateOrdersItems();
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
        }

        private async void ExecuteSelectGestiuneDeLivrareImplicitaCommand(object obj)
        {
            try
            {
                IsBusy = true;

                // Non-production warehouses only, with the current default preselected; null means
                // the user cancelled or chose nothing.
                WMGestiune gestiune = await GetGestiune("Gestiunea de livrare implicită", SimbolGestiuneDeLivrareImplicita, false);

                if (gestiune == null)
                    return;

                // A warehouse without a symbol is refused because request lines carry the symbol,
                // not the name; the previous choice stays in place.
                if (string.IsNullOrWhiteSpace(gestiune.Simbol))
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu", false, "Renunță", "Reîncearcă");
                    return;
                }

                // Only articles added after this point use the new default; existing rows keep the
                // warehouse they were created with.
                SimbolGestiuneDeLivrareImplicita = gestiune.Simbol;
                GestiuneDeLivrareImplicita = gestiune.Denumire;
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

        private async void ExecuteOnDeleteItemCommand(object obj)
        {
            try
            {
                var answer = await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Șterg linia selectată?", false, "Da", "Nu", "Renunță");
                if (answer != DialogButtonType.Yes)
                    return;

                // obj is the CodArticol of the article row; a non-int throws into
                // App.ExceptionHandler.
                int codItem = (int)(obj);
                // The first match is the only match, given one row per CodArticol.
                BonDeConsumItemAditionalViewModel item = AditionalItems.Where(x => x.CodArticol == codItem).FirstOrDefault();
                if (item != null)
                {
                    AditionalItems.Remove(item);
                    // Recalculation runs only when a row was actually removed.
                    RecalculateOrdersItems();
                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
        }

        private void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            RefreshRecordNumbers();
        }

        private void RefreshRecordNumbers()
        {
            if (SelectedTabIndex == 1) // orders items grouped
            {
                // Count here is the number of order groups, not of the lines inside them.
                RecordsNumber = string.Format("{0} records", OrderAditionalItems.Count());
                return;
            }

            RecordsNumber = string.Format("{0} records", AditionalItems.Count());
        }

        private async void ExecuteOnArticleSearchCommand(object? obj)
        {
            try
            {
                IsBusy = true;

                // A boxed double in obj is the quantity to add; anything else falls back to 1.
                double? cant = obj as double?;

                ArticoleLiteDialog dlgArtLite = new ArticoleLiteDialog();
                var answer = await dlgArtLite.Show(Application.Current.MainPage.Navigation, true);
                if (answer == DialogButtonType.Positive)
                {
                    // A selection that is not WMArticolBaseInfo is ignored. Picking an article
                    // already listed only raises its quantity, because UpdateItem merges rows by
                    // code.
                    WMArticolBaseInfo articol = dlgArtLite.SelectedItem as WMArticolBaseInfo;
                    if (articol != null)
                    {
                        await UpdateItem(articol.Cod, cant.HasValue ? (decimal)cant.Value : 1, false);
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

        private async void ExecuteSelectTipConsumCommand(object obj)
        {
            try
            {
                IsBusy = true;

                // Lists every value of TipConsumEnum in declaration order, so the indexes line up
                // with tipConsumItems and displayedList.
                List<TipConsumEnum> currentItems = ((TipConsumEnum[])Enum.GetValues(typeof(TipConsumEnum))).Cast<TipConsumEnum>().ToList();
                List<Tuple<TipConsumEnum, string>> tipConsumItems = currentItems.Select(tc =>
                {
                    var attr = typeof(TipConsumEnum).GetField(tc.ToString()).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false).FirstOrDefault() as System.ComponentModel.DescriptionAttribute;
                    // Uses the Description attribute text as the label and the enum name when the
                    // attribute is absent.
                    string dsc = attr != null ? attr.Description : tc.ToString();
                    return new Tuple<TipConsumEnum, string>(tc, dsc);
                }).ToList();

                List<string> displayedList = tipConsumItems.Select(x => x.Item2).ToList();

                // -1 when TipConsum is not among the defined values; nothing is preselected in
                // that case.
                var s = currentItems.IndexOf(TipConsum);

                var itemTemplate = new DataTemplate(() =>
                {
                    var lbl = new Xamarin.Forms.Label()
                    {
                        FontSize = 16,
                        VerticalOptions = Xamarin.Forms.LayoutOptions.Center,
                        Margin = new Xamarin.Forms.Thickness(10, 5)
                    };
                    // Items are plain strings, so the label binds to the item itself.
                    lbl.SetBinding(Xamarin.Forms.Label.TextProperty, ".");
                    return lbl;
                });

                BasePickerDialog dlg = new BasePickerDialog(DialogIcon.Question, "Selectați Tipul de Consum", true)
                {
                    ItemsSource = displayedList,
                    SelectedItem = s >= 0 ? displayedList[s] : null,
                    ItemTemplate = itemTemplate
                };

                var answer = await dlg.Show(Application.Current.MainPage.Navigation, true);
                if (answer == DialogButtonType.Positive && dlg.SelectedItem != null)
                {
                    var selectedDesc = dlg.SelectedItem as string;
                    // Maps the chosen label back to the enum value. If two values shared a
                    // description, the first one in the list would win.
                    TipConsumEnum? sel = tipConsumItems.FirstOrDefault(x => x.Item2 == selectedDesc)?.Item1;
                    if (sel != null)
                    {
                        TipConsum = (TipConsumEnum)sel;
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
        /// Fetches every warehouse of the current firm and keeps the production ones when prod is
        /// true, or all the others when it is false. It throws on HTTP failure or when the service
        /// reports failure, so callers' catch blocks show the message. With exactly one candidate
        /// it returns that one without asking. Otherwise it opens a list dialog with the warehouse
        /// whose Simbol equals simbolGestiune preselected, and returns null on cancel.
        /// </summary>
        private async Task<WMGestiune?> GetGestiune(string title, string simbolGestiune, bool prod)
        {
            var resp = await _nomenclatoareService.Gestiuni(new GestiuniRequest()
            {
                Cod = DataManager.DataSource.Instance.CurrentWMFirma.Cod
            });

            if (!resp.IsSuccessStatusCode)
                throw new Exception(resp.StatusMessage);

            if(!resp.Data.Success)
                throw new Exception(resp.Data.ErrorMessage);

            List<WMGestiune> gestiuni;
            if (prod)
                gestiuni = resp.Data.Gestiuni.Where(x => x.Tipuri.Contains(TipGestiune.Productie)).ToList();
            else
                gestiuni = resp.Data.Gestiuni.Where(x => !x.Tipuri.Contains(TipGestiune.Productie)).ToList();

            int? codGestiune = null;
            if (!string.IsNullOrWhiteSpace(simbolGestiune))
            {
                // Stays null when the symbol is blank or not among the filtered warehouses; in
                // that case nothing is preselected.
                codGestiune = gestiuni.Where(x => x.Simbol == simbolGestiune).FirstOrDefault()?.Cod;
            }

            // An empty candidate list still reaches the dialog and can only end in null.
            if (gestiuni.Count == 1)
                return gestiuni[0];

            GestiuniDialog dlg = new GestiuniDialog(gestiuni, codGestiune, title);
            var answer = await dlg.Show(Application.Current.MainPage.Navigation, true);
            
            if (answer == DialogButtonType.Positive && dlg.SelectedItem != null)
            {
                return dlg.SelectedItem as WMGestiune;
            }

            return null;
        }

        private async void ExecuteSelectGestiuneCommand(object obj)
        {
            try
            {
                IsBusy = true;

                // Only production warehouses can be the consumption warehouse; the chosen symbol
                // becomes SimbolGestiuneConsum in the request.
                WMGestiune gestiune = await GetGestiune("Gestiunea de consum", SimbolGestiune, true);
                if (gestiune == null)
                    return;

                // A symbol is required because it, not the name, is what gets validated and sent.
                if (string.IsNullOrWhiteSpace(gestiune.Simbol))
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu", false, "Renunță", "Reîncearcă");
                    return;
                }

                SimbolGestiune = gestiune.Simbol;
                Gestiune = gestiune.Denumire;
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

        private async void ExecuteSelectOrderItemsCommand(object obj)
        {
            try
            {
                IsBusy = true;

                string titlu = "Articole comenzi productie deschise";
                // Order lines already chosen are excluded from the search. The dialog's selection
                // is then merged into _selectedOrdersGroups.
                SearchInternalProdOrderItemWithHeaderDialog dlg = new SearchInternalProdOrderItemWithHeaderDialog(titlu, _internalService, groupsToExclude: _selectedOrdersGroups?.SelectMany(x => x.Select(e => e.CodItem)).ToArray());
                var answer = await dlg.Show(Application.Current.MainPage.Navigation, true);
                if (answer == DialogButtonType.Positive)
                {
                    // Appends the new groups to the existing ones. A header chosen twice becomes
                    // two group objects, which RecalculateOrdersItems merges by series, number and
                    // date.
                    _selectedOrdersGroups = (_selectedOrdersGroups ?? Enumerable.Empty<GroupedInternalOrderItemHeaderViewModel>())
                        .Concat(dlg.SelectedGroups ?? Enumerable.Empty<GroupedInternalOrderItemHeaderViewModel>()).ToList();
                    
                    RecalculateOrdersItems();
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

        private async void ExecuteOnMenuCommand(object obj)
        {
            try
            {
                IsBusy = true;

                // Confirms first, then checks the consumption warehouse, the articles and the
                // derived order lines, in that order, before building anything.
                var answer = await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Atenție", "Generez bonul de consum în WinMentor?", false, "Da", "Nu", "Renunță");
                if (answer == DialogButtonType.Yes)
                {
                    if (string.IsNullOrWhiteSpace(SimbolGestiune))
                    {
                        await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Gestiunea este obligatorie", false, "Renunță", "Reîncearcă");
                        return;
                    }

                    if (AditionalItems.Count == 0)
                    {
                        await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Bonul de consum trebuie să conțină cel puțin o linie", false, "Renunță", "Reîncearcă");
                        return;
                    }

                    // Can be empty even when articles exist, if no order line is chosen or none of
                    // the chosen lines is Selected.
                    if (OrderAditionalItems.Count == 0)
                    {
                        await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Selectați cel putin o linie de comandă", false, "Renunță", "Reîncearcă");
                        return;
                    }

                    List<SaveBonConsumItem> reqItems = new List<SaveBonConsumItem>();
                    // Request lines come from the distributed lines, so each order line receives
                    // its proportional share, not the total typed for the article.
                    foreach(BonDeConsumItemAditionalGroupedLinieComandaViewModel grp in OrderAditionalItems)
                    {
                        foreach(BonDeConsumItemAditionalLinieComandaViewModel item in grp)
                        {
                            string cod = string.Empty;

                            // Case 2 shares the default branch and sends the numeric article code
                            // as text.
                            switch (_articleIdentifierType)
                            {
                                case 0: cod = item.CodInternArticol; break;
                                case 1:
                                    cod = item.CodExternArticol; break;
                                case 2:
                                default:
                                    cod = item.CodArticol.ToString(); break;
                            }

                            // Each line carries its own delivery warehouse and order-line code,
                            // and is marked as a supplement.
                            reqItems.Add(new SaveBonConsumItem()
                            {
                                IDArticol = cod.ToString(),
                                Cant = item.Cantitate,
                                UM = item.Um,
                                SimbolGestiune = item.SimbolGestiuneDeLivrare,
                                CodLinieCmd = item.CodLinieCmd,
                                Suplimentare = true
                            });
                        }
                    }


                    // Firm, subunit and document date come from the current data source and the
                    // current time; Luna is derived from today's date by the SDK helper.
                    var req = new AddBonDeConsumRequest()
                    {
                        Cod = DataManager.DataSource.Instance.CurrentWMFirma.Cod,
                        CodSubunitate = DataManager.DataSource.Instance.CurrentSubunitate.Cod,
                        Luna = RenteRio.WinMENTOR.Sdk.Utils.GetWinMENTORDirectoryFromDate(DateTime.Now),
                        Prescurtat = DataManager.DataSource.Instance.CurrentWMFirma.Prescurtat,
                        DataDocument = DateTime.Now,
                        TipConsum = TipConsum,
                        SimbolGestiuneConsum = SimbolGestiune,
                        Items = reqItems
                    };

                    HttpResponseMessage<RenteRio.WinMENTOR.API.Models.Iesiri.Responses.AddBonDeConsumResponse> resp = await _service.AddBonDeConsum(req);

                    // HTTP failures and most service failures throw into App.ExceptionHandler,
                    // which skips the pop below and keeps the page open.
                    if (!resp.IsSuccessStatusCode)
                    {
                        throw new Exception(resp.StatusMessage);
                    }
                    else if (!resp.Data.Success)
                    {
                        // An error message containing NEOPERAT is shown in a dialog instead of
                        // thrown, and execution then continues to the pop below.
                        if (resp.Data.ErrorMessage.Contains("NEOPERAT"))
                        {
                            await ErrorDialog.Show(Xamarin.Forms.Application.Current.MainPage.Navigation, "Atenție!", resp.Data.ErrorMessage, false, "Renunță", "Reîncearcă");
                        }
                        else
                            throw new Exception(resp.Data.ErrorMessage);
                    }

                    // Leaves the page after submission; the state held by this view model is not
                    // kept.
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

        private async void ExecuteBarcodeScannedCommand(object obj)
        {
            try
            {
                IsBusy = true;

                // obj must be BarcodeScannedArgs; any other type throws into App.ExceptionHandler.
                BarcodeScannedArgs args = (BarcodeScannedArgs)obj;

                var resp = await _nomenclatoareService.InfoCodBareArticol(new InfoCodBareArticolRequest()
                {
                    CodFirma = DataManager.DataSource.Instance.CurrentWMFirma.Cod,
                    BarCode = args.Barcode
                });

                // Lookup failures are shown in a dialog and end this scan instead of throwing.
                if (!resp.IsSuccessStatusCode)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire cod EAN", resp.StatusMessage, false, "Renunță", "Reîncearcă");
                    return;
                }
           
                if (!resp.Data.Success)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire cod EAN", resp.Data.ErrorMessage, false, "Renunță", "Reîncearcă");
                    return;
                }
           
                // A successful call with no data means the barcode matches no article.
                if (resp.Data.Data == null)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Articolul " + args.Barcode + " nu a fost găsit", "Bine");
                    return;
                }
           
                WMInfoCodBareArticol? articol = resp.Data.Data;
           
                // The scanned quantity is added to an existing row if the article is already
                // listed.
                await UpdateItem(articol.CodArticol, (decimal)args.Quantity, false);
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
        /// Looks up the article by code for the current firm and subunit, and acts only when
        /// exactly one match comes back. A failed call, no match or several matches just show a
        /// dialog and change nothing. A new article takes the default delivery warehouse, or asks
        /// for one when none is set; an existing row only grows by quantity and keeps its
        /// warehouse. This method has no catch of its own, and the callers shown here wrap it in
        /// try/catch.
        /// </summary>
        public async Task UpdateItem(int codArticol, decimal quantity, bool overrideQuantity)
        {
            var infoResponse = await RestAPI.MobileRestApi.Instance.InfoArticole(new Core.Services.Requests.Nomenclatoare.InfoArticoleRequest(
                                                        DataManager.DataSource.Instance.CurrentWMFirma.Cod,
                                                        DataManager.DataSource.Instance.CurrentSubunitate.Cod,
                                                        codArticol: codArticol
                                                        ));
            if (!infoResponse.Success)
            {
                await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire informații articol", infoResponse.ErrorMessage, false, "Renunță", "Reîncearcă");
            }
            else if (infoResponse.Items == null || infoResponse.Items.Count() == 0)
            {
                await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Articolul " + " nu a fost găsit", "Bine");
            }
            else if (infoResponse.Items.Count() > 1)
            {
                await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", string.Format("Articolul a fost găsit de {0} ori", infoResponse.Items.Count()), "Bine");
            }
            else
            {
                WMInfoArticol art = infoResponse.Items.First();

                BonDeConsumItemAditionalViewModel? item = AditionalItems
                                                            .Where(x => x.CodArticol == codArticol).FirstOrDefault();
                if (item == null)
                {
                    string simbolGestiuneDeLivrare = SimbolGestiuneDeLivrareImplicita;
                    string gestiuneDeLivrare = GestiuneDeLivrareImplicita;

                    // Without a default, the user picks a non-production warehouse for this
                    // article; cancelling abandons the add and skips recalculation.
                    if (string.IsNullOrWhiteSpace(simbolGestiuneDeLivrare))
                    {
                        WMGestiune selectedGestiune = await GetGestiune("Gestiunea de livrare", null, false);

                        if (selectedGestiune == null)
                            return;

                        simbolGestiuneDeLivrare = selectedGestiune.Simbol;
                        gestiuneDeLivrare = selectedGestiune.Denumire;
                    }

                    // Price falls back to 0 when the article has no default VAT-inclusive price.
                    // ShowValues is false when there is no user or the user lacks the permission.
                    item = new BonDeConsumItemAditionalViewModel()
                    {
                        ArticleName = art.Articol.Denumire,
                        Um = art.Articol.UM,
                        CodArticol = codArticol,
                        CodExternArticol = art.Articol.CodExtern,
                        CodInternArticol = art.Articol.CodIntern,
                        Pret = art.Articol.PretImplicitCuTVA?.PretVanzare ?? 0m,
                        TVA = art.Articol.TVA,

                        ShowValues = SecurityBLL.CurrentUser?.Can(Permission.BON_CONSUM_INTERN_ADITIONAL_Vizualizare_Cantitate_Si_Valori) ?? false,

                        Cantitate = quantity,

                        SimbolGestiuneDeLivrare = simbolGestiuneDeLivrare,
                        GestiuneDeLivrare = gestiuneDeLivrare
                    };

                    AditionalItems.Add(item);
                }
                else
                {
                    if (overrideQuantity)
                        item.Cantitate = item.Cantitate + quantity;
                    else
                        item.Cantitate += quantity;
                }

                // Runs after every successful add or merge so the derived order lines reflect the
                // new quantity.
                RecalculateOrdersItems();
            }
        }

        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                IsBusy = true;

                // obj is the CodArticol of the row; a non-int throws into App.ExceptionHandler.
                int item_cod = (int)(obj);

                var itemViewModel = _aditionalItems.Where(x => x.CodArticol == item_cod).FirstOrDefault();
                if (itemViewModel != null)
                {
                    // The dialog starts from the row's current quantity and delivery warehouse and
                    // may change both.
                    BonDeConsumEditAditionalItemDialog dlg = new BonDeConsumEditAditionalItemDialog(_nomenclatoareService,
                                                                                                    itemViewModel.ArticleName,
                                                                                                    itemViewModel.Cantitate,
                                                                                                    itemViewModel.GestiuneDeLivrare,
                                                                                                    itemViewModel.SimbolGestiuneDeLivrare);
                    var answer = await dlg.Show(Application.Current.MainPage.Navigation, true);
                    // Only Ok applies the changes; any other button leaves the row as it was.
                    if (answer == DialogButtonType.Ok)
                    {
                        itemViewModel.SimbolGestiuneDeLivrare = dlg.SimbolGestiuneLivrare;
                        itemViewModel.GestiuneDeLivrare = dlg.GestiuneLivrare;
                        itemViewModel.Cantitate = dlg.Quantity;
                        // A new quantity or warehouse must reach every derived line built from
                        // this article.
                        RecalculateOrdersItems();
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
        /// Rebuilds OrderAditionalItems from scratch. For each Selected order line it adds one
        /// derived line per article, grouped under the line's order header. The result stays empty
        /// when there are no articles or no chosen groups, and unselected lines get neither a share
        /// nor an entry.
        /// </summary>
        private void RecalculateOrdersItems()
        {
            OrderAditionalItems.Clear();

            if (AditionalItems.Count() == 0 || _selectedOrdersGroups == null || _selectedOrdersGroups.Count() == 0)
                return;

            // The divisor is the remaining quantity of every Selected line in the selected groups.
            // Each article's quantity is spread over the order lines
            // in proportion to their remaining quantity. For example, with 10 units of an article
            // and lines with 30 and 70 remaining, the total is 100, the ratio is 0.1, and the
            // lines get 3 and 7. If the total is zero, every line gets zero.
            decimal totalOrderQtyCode = _selectedOrdersGroups.Sum(x => x.Where(y => y.Selected).Sum(y => y.QuantityRemained));
            // Each Selected order line yields one entry per article; for example, 2 Selected lines
            // and 3 articles give 6 entries.
            foreach(var group in _selectedOrdersGroups)
            {
                foreach(var orderLine in group.Where(x => x.Selected))
                {
                    // An order-line code that has already been placed is skipped, so a line listed
                    // in two groups is distributed only once.
                    if (OrderAditionalItems.Where(x => x.ContainsItem(orderLine.CodItem)).FirstOrDefault() == null)
                    {
                        // check if grouped items exist
                        var foundItems = OrderAditionalItems
                                            .Where(x => x.SerieComanda == group.SerieDocument &&
                                                        x.NumarComanda == group.NumarDocument &&
                                                        x.DataComanda == group.DataDocument).FirstOrDefault();
                        // Groups are matched by series, number and date, so two header objects for
                        // the same order share one display group.
                        if (foundItems == null)
                        {
                            foundItems = new BonDeConsumItemAditionalGroupedLinieComandaViewModel(new List<BonDeConsumItemAditionalLinieComandaViewModel>())
                            {
                                SerieComanda = group.SerieDocument,
                                NumarComanda = group.NumarDocument,
                                DataComanda = group.DataDocument
                            };
                            OrderAditionalItems.Add(foundItems);
                        }

                        foreach(var item in AditionalItems)
                        {
                            // Example with articles of 10 and 4 units and a total of 100: the
                            // ratios are 0.1 and 0.04, so a line with 50 remaining gets 5 and 2.
                            // The quantities are not rounded, and CantitateComanda keeps the
                            // line's full remaining quantity for display.
                            decimal adaosCantitate = totalOrderQtyCode == 0 ? 0 : item.Cantitate/ totalOrderQtyCode;
                            foundItems
                                .Add(new BonDeConsumItemAditionalLinieComandaViewModel()
                                {
                                    CodLinieCmd = orderLine.CodItem,
                                    ArticolCmd = orderLine.ArticleName,
                                    UMCmd = orderLine.UmSecundara,
                                    GestiuneComanda = orderLine.SimbolGestiuneImplicita,

                                    Cantitate = adaosCantitate *  orderLine.QuantityRemained,

                                    ArticleName = item.ArticleName,
                                    Um = item.Um,
                                    CodArticol = item.CodArticol,
                                    CodExternArticol = item.CodExternArticol,
                                    CodInternArticol = item.CodInternArticol,
                                    Pret = item.Pret,
                                    TVA = item.TVA,
                                    SimbolGestiuneDeLivrare = item.SimbolGestiuneDeLivrare,
                                    GestiuneDeLivrare = item.GestiuneDeLivrare,

                                    CantitateComanda = orderLine.QuantityRemained,

                                    ShowValues = SecurityBLL.CurrentUser?.Can(Permission.BON_CONSUM_INTERN_ADITIONAL_Vizualizare_Cantitate_Si_Valori) ?? false
                                });
                        }
                    }
                }
            }
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            // Turns scanning off once the view model is disposed.
            ScanEnabled = false;
        }
    }
}
