/*
 * Builds a supplementary consumption voucher for open production orders and sends it to WinMENTOR.
 * The user adds articles to AditionalItems by barcode scan or article search, each with a quantity
 * and a delivery warehouse. The user also picks open production order lines through a dialog, and
 * those lines are kept in _selectedOrdersGroups. Every change on either side calls
 * RecalculateOrdersItems, which rebuilds OrderAditionalItems by splitting each article's quantity
 * over the selected lines in proportion to their remaining quantity. The menu command checks the
 * consumption warehouse and both lists, posts one line per article and order-line pair, and then
 * pops the page unless the request throws.
 */
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Essentials;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.Http;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.InventoryMobile.UI.ViewModels.Internal;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Items;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres;
using RenteRio.WinMENTOR.Sdk;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.WinMENTOR.Sdk.Models.Iesiri.BonuriDeConsum;
using RenteRio.XamarinForms;
using static RenteRio.XamarinForms.BarCodeReader;
using RenteRio.XamarinForms.UI.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Aditional
{
    /// <summary>
    /// Page view model for the supplementary voucher; its IHasCollectionViewModel View property is
    /// assigned from outside and is not read anywhere in this class.
    /// </summary>
    public class BonDeConsumNewAditionalViewModel : BaseViewModel, IHasCollectionViewModel
    {
        private bool _scanEnabled;
        private bool _scanning;
        /// <summary>
        /// Starts at 1, but the constructor overwrites it with its defaultScanQuantity argument.
        /// </summary>
        private double _defaultScanQuantity = 1;
        /// <summary>
        /// "..." is the placeholder shown until a consumption warehouse is picked; the delivery
        /// warehouse name uses the same placeholder, and the SimbolGestiuneDeLivrareImplicita
        /// setter restores it when that symbol is cleared.
        /// </summary>
        private string _gestiune = "...";
        private string _gestiuneDeLivrareImplicita = "...";
        private TipConsumEnum _tipConsum;
        private int _selectedTabIndex;
        private string _simbolGestiune;
        private string _simbolGestiuneDeLivrareImplicita;
        private string _UserName;
        private string _RecordsNumber;
        /// <summary>
        /// Both collections are created here and are not replaced anywhere in this class, so the
        /// CollectionChanged handlers attached in the constructor stay attached.
        /// </summary>
        private ObservableCollection<BonDeConsumItemAditionalViewModel> _aditionalItems = new ObservableCollection<BonDeConsumItemAditionalViewModel>();
        private ObservableCollection<BonDeConsumItemAditionalGroupedLinieComandaViewModel> _orderAditionalItems = new ObservableCollection<BonDeConsumItemAditionalGroupedLinieComandaViewModel>();
        /// <summary>
        /// Production order lines chosen in the selection dialog, grouped by order document; null
        /// until the first selection. ExecuteSelectOrderItemsCommand replaces it as a whole, and
        /// ExecuteOnDeleteOrderItemCommand trims it in place. OrderAditionalItems is always derived
        /// from it.
        /// </summary>
        private IEnumerable<GroupedInternalProdOrderItemHeaderViewModel> _selectedOrdersGroups;

        #region Life Cycle

        private IOutgoingService _service;
        private INomenclatoareService _nomenclatoareService;
        private IInternalService _internalService;
        /// <summary>
        /// Decides which article identifier is sent for each line on submit: 0 sends the internal
        /// code, 1 the external code, and any other value the numeric CodArticol as text.
        /// </summary>
        private int _articleIdentifierType;

        /// <summary>
        /// Stores the services and settings and wires each command to its handler. It subscribes to
        /// both collections before calling RefreshRecordNumbers, so the label starts consistent at
        /// 0 records. Scanning is enabled as the last step.
        /// </summary>
        public BonDeConsumNewAditionalViewModel(IOutgoingService service, IInternalService internalService, INomenclatoareService nomenclatoareService, int articleIdentifierType, double defaultScanQuantity)
        {
            _service = service;
            _nomenclatoareService = nomenclatoareService;
            _internalService = internalService;
            _articleIdentifierType = articleIdentifierType;
            DefaultScanQuantity = defaultScanQuantity;

            // Consum stays the consumption type until the user picks another in
            // ExecuteSelectTipConsumCommand.
            TipConsum = TipConsumEnum.Consum;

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

            // Adds, removes and Clear calls on either list refresh the record label. Quantity
            // edits on existing rows raise no CollectionChanged, but the count does not depend on
            // them.
            _orderAditionalItems.CollectionChanged += Items_CollectionChanged;
            _aditionalItems.CollectionChanged += Items_CollectionChanged;

            // The null-conditional chain leaves UserName null when there is no current user.
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;

            RefreshRecordNumbers();

            ScanEnabled = true;
        }

        /// <summary>
        /// Removes one production order line, identified by the CodItem passed as parameter, after
        /// the user confirms. A group left with no lines is dropped by building a new filtered
        /// list. An unknown code or a missing selection changes nothing. The derived order rows are
        /// then rebuilt.
        /// </summary>
        private async void ExecuteOnDeleteOrderItemCommand(object obj)
        {
            if (await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Șterg linia selectată?", false, "Da", "Nu", "Renunță") != DialogButtonType.Yes)
                return;

            // The command parameter must be a boxed int.
            int id = (int)obj;

            var grp = _selectedOrdersGroups?.FirstOrDefault(x => x.Exists(e => e.CodItem == id));
            if (grp is null)
                return;

            grp.RemoveAll(x => x.CodItem == id);

            if (grp.Count == 0)
            {
                _selectedOrdersGroups = _selectedOrdersGroups.Where(x => x != grp).ToList();
            }
            RecalculateOrdersItems();
        }

        #endregion

        #region Properties

        public ICommand OnItemSelectedCommand { get; private set; }
        public ICommand OnDeleteItemCommand { get; private set; }
        public ICommand OnDeleteOrderItemCommand { get; private set; }        
        public ICommand OnMenuCommand { get; private set; }
        public ICommand SelectGestiuneCommand { get; private set; }
        public ICommand SelectGestiuneDeLivrareImplicitaCommand { get; private set; }
        public ICommand SelectTipConsumCommand { get; private set; }

        /// <summary>
        /// These two commands have public setters, unlike the other commands, so code outside the
        /// class can replace them.
        /// </summary>
        public ICommand OnArticleSearchCommand { get; set; }
        public ICommand BarcodeScannedCommand { get; set; }
        public ICommand SelectOrderItemsCommand { get; private set; }

        /// <summary>
        /// True while the voucher holds lines not yet sent to WinMENTOR.
        /// </summary>
        public bool IsDirty => AditionalItems.Count > 0 || OrderAditionalItems.Count > 0;

        /// <summary>
        /// Leaves the voucher after the user agrees to drop its unsent lines.
        /// </summary>
        public ICommand ExitCommand => new BaseCommand(async obj =>
        {
            if (await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Liniile nesalvate se vor pierde. Ieșiți?") == DialogButtonType.Yes)
                await App.HomeCoordinator.NavigationExtra.Navigation.PopAsync();
        });

        public bool ScanEnabled
        {
            get => _scanEnabled;
            set => SetObservedProperty(ref _scanEnabled, value);
        }

        public double DefaultScanQuantity
        {
            get => _defaultScanQuantity;
            set => SetObservedProperty(ref _defaultScanQuantity, value);
        }

        public bool Scanning
        {
            get => _scanning;
            set => SetObservedProperty(ref _scanning, value);
        }

        public TipConsumEnum TipConsum
        {
            get => _tipConsum;
            set => SetObservedProperty(ref _tipConsum, value);
        }

        /// <summary>
        /// The record label is refreshed after the new index is stored, so it counts the list of
        /// the tab now shown: index 1 is the order-lines tab, and any other index is the articles
        /// tab.
        /// </summary>
        public int SelectedTabIndex
        {
            get => _selectedTabIndex;
            set
            {
                SetObservedProperty(ref _selectedTabIndex, value);
                RefreshRecordNumbers();
            }
        }

        public string Gestiune
        {
            get => _gestiune;
            set => SetObservedProperty(ref _gestiune, value);
        }

        public string SimbolGestiune
        {
            get => _simbolGestiune;
            set => SetObservedProperty(ref _simbolGestiune, value);
        }

        public string GestiuneDeLivrareImplicita
        {
            get => _gestiuneDeLivrareImplicita;
            set => SetObservedProperty(ref _gestiuneDeLivrareImplicita, value);
        }
        /// <summary>
        /// Setting a non-blank symbol leaves the name untouched, so callers set
        /// GestiuneDeLivrareImplicita themselves. Clearing the symbol resets the name to the "..."
        /// placeholder.
        /// </summary>
        public string SimbolGestiuneDeLivrareImplicita
        {
            get => _simbolGestiuneDeLivrareImplicita;
            set
            {
                SetObservedProperty(ref _simbolGestiuneDeLivrareImplicita, value);
                if (string.IsNullOrWhiteSpace(value))
                {
                    GestiuneDeLivrareImplicita = "...";
                }
            }
        }

        public string UserName
        {
            get => _UserName;
            set => SetObservedProperty(ref _UserName, value);
        }

        public string RecordsNumber
        {
            get => _RecordsNumber;
            set => SetObservedProperty(ref _RecordsNumber, value);
        }

        /// <summary>
        /// Articles entered by the user. UpdateItem is the only place that adds rows, and it merges
        /// repeats, so each CodArticol appears at most once.
        /// </summary>
        public ObservableCollection<BonDeConsumItemAditionalViewModel> AditionalItems
        {
            get => _aditionalItems;
            private set { _aditionalItems = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Derived view of AditionalItems spread over the selected order lines.
        /// RecalculateOrdersItems clears and rebuilds it, so changes made directly to its rows are
        /// lost on the next recalculation.
        /// </summary>
        public ObservableCollection<BonDeConsumItemAditionalGroupedLinieComandaViewModel> OrderAditionalItems
        {
            get => _orderAditionalItems;
            private set { _orderAditionalItems = value; OnPropertyChanged(); }
        }

        public IHasCollectionView View { get; set; }

        #endregion

        #region Commands Implementation

        /// <summary>
        /// Lists non-production warehouses (prod false) and preselects the current default.
        /// Cancelling, or choosing a warehouse without a symbol, keeps the previous default.
        /// </summary>
        private async void ExecuteSelectGestiuneDeLivrareImplicitaCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var gestiune = await GetGestiune("Gestiunea de livrare implicită", SimbolGestiuneDeLivrareImplicita, false);
                if (gestiune is null)
                    return;

                if (string.IsNullOrWhiteSpace(gestiune.Simbol))
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu", false, "Renunță", "Reîncearcă");
                    return;
                }

                // The symbol is set before the name because the symbol setter only touches the
                // name when the symbol is blank.
                this.SimbolGestiuneDeLivrareImplicita = gestiune.Simbol;
                this.GestiuneDeLivrareImplicita = gestiune.Denumire;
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
        /// Deletes the article whose CodArticol equals the int parameter, then rebuilds the order
        /// rows so that article's share disappears from every line. Failures, including a bad
        /// parameter cast, go to App.ExceptionHandler.
        /// </summary>
        private async void ExecuteOnDeleteItemCommand(object obj)
        {
            try
            {
                if (await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Șterg linia selectată?", false, "Da", "Nu", "Renunță") != DialogButtonType.Yes)
                    return;

                int id = (int)obj;

                var art = AditionalItems.Where(x => x.CodArticol == id).FirstOrDefault();
                if (art != null)
                {
                    AditionalItems.Remove(art);
                    RecalculateOrdersItems();
                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RefreshRecordNumbers();
        }
        /// <summary>
        /// Sets the label text for the active tab: the count of order rows on tab 1, the count of
        /// articles otherwise.
        /// </summary>
        private void RefreshRecordNumbers()
        {
            if (SelectedTabIndex == 1)
            {
                RecordsNumber = $"{OrderAditionalItems.Count()} records";
            }
            else
            {
                RecordsNumber = $"{AditionalItems.Count()} records";
            }
        }

        /// <summary>
        /// When the parameter is a boxed double it is the quantity to add; otherwise 1 is used. The
        /// picked item must be a WMArticolBaseInfo, or nothing is added. For an article already in
        /// the list the quantity is added to its row rather than replacing it.
        /// </summary>
        private async void ExecuteOnArticleSearchCommand(object obj)
        {
            try
            {
                IsBusy = true;
                double? cant = obj as double?;

                ArticoleLiteDialog dlgArtLite = new ArticoleLiteDialog();
                var selectResult = await dlgArtLite.Show(Application.Current.MainPage.Navigation, true);
                if (selectResult == DialogButtonType.OK)
                {
                    var selectedItem = dlgArtLite.SelectedItem as WMArticolBaseInfo;

                    if (selectedItem != null)
                        await UpdateItem(selectedItem.Cod, cant.HasValue ? (decimal)cant.Value : 1, false);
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
        /// Shows every TipConsumEnum value in a picker, labelled by its DescriptionAttribute text
        /// or by the member name when it has none, and maps the chosen text back to the enum value.
        /// </summary>
        private async void ExecuteSelectTipConsumCommand(object obj)
        {
            try
            {
                IsBusy = true;

                List<TipConsumEnum> myItems =
                    Enum.GetValues(typeof(TipConsumEnum))
                    .Cast<TipConsumEnum>()
                    .ToList();

                var tipConsumItems = myItems.Select(tc =>
                {
                    var attribute = typeof(TipConsumEnum)
                       .GetField(tc.ToString())
                       .GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;

                    var des = attribute != null ? attribute.Description : tc.ToString();

                    return new { Value = tc, Description = des };
                }).ToList();

                // The picker works on plain strings, so the description is the lookup key. If two
                // values share a description, the first in declaration order wins.
                List<string> tipConsums = tipConsumItems.Select(x => x.Description).ToList();
                // indx is -1 only when TipConsum holds a value not declared in the enum, and then
                // nothing is preselected.
                int indx = myItems.IndexOf(TipConsum);

                DataTemplate dataTemplate = new DataTemplate(() =>
                {
                    var lbl = new Label
                    {
                        FontSize = 16,
                        VerticalOptions = LayoutOptions.Center,
                        Margin = new Thickness(10, 5)
                    };

                    // Binding to "." shows the string item itself.
                    lbl.SetBinding(Label.TextProperty, ".");

                    return lbl;
                });

                var dlg = new RenteRio.XamarinForms.BasePickerDialog(DialogIcon.Message, "Selectați Tipul de Consum", true, false)
                {
                    ItemsSource = tipConsums,
                    SelectedItem = indx >= 0 ? tipConsums[indx] : null,
                    ItemTemplate = dataTemplate,
                };

                var result = await dlg.Show(Application.Current.MainPage.Navigation, true);
                if (result == DialogButtonType.OK && dlg.SelectedItem != null)
                {
                    string selectedDesc = dlg.SelectedItem as string;
                    // The nullable Value turns a miss into null instead of the enum's default
                    // member, so TipConsum is left unchanged.
                    var selectResult = tipConsumItems.FirstOrDefault(x => x.Description == selectedDesc)?.Value;
                    if (selectResult != null)
                        TipConsum = selectResult.Value;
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
        /// Loads the company's warehouses and keeps either only the production units (prod true) or
        /// all the others, so the two lists never overlap. It returns the chosen warehouse, or null
        /// on cancel. A failed HTTP call or an unsuccessful API answer throws, and each caller
        /// catches it.
        /// </summary>
        private async Task<WMGestiune> GetGestiune(string title, string simbolGestiune, bool prod)
        {
            var gres = await _nomenclatoareService.Gestiuni(DataSource.Instance.CurrentWMFirma.Cod);
            if (!gres.IsSuccessStatusCode)
                throw new Exception(gres.StatusMessage);

            if (!gres.Data.Success)
                throw new Exception(gres.Data.ErrorMessage);

            List<WMGestiune> gestiuni;

            if (prod)
                gestiuni = gres.Data.Gestiuni.Where(x => x.Tipuri.Contains(TipGestiune.Gest_PV_UNITATE_PRODUCTIE)).ToList();
            else
                gestiuni = gres.Data.Gestiuni.Where(x => !x.Tipuri.Contains(TipGestiune.Gest_PV_UNITATE_PRODUCTIE)).ToList();

            // A symbol that matches no warehouse in the filtered list opens the dialog with
            // nothing preselected.
            int? selectedCodGest = null;
            if (!string.IsNullOrWhiteSpace(simbolGestiune))
                selectedCodGest = gestiuni.Where(X => X.Simbol == simbolGestiune).FirstOrDefault()?.Cod;

            // A single candidate is returned without asking, even if it differs from
            // simbolGestiune. With zero candidates the dialog still opens, on an empty list.
            if (gestiuni.Count == 1)
                return gestiuni[0];

            GestiuniDialog dlg = new GestiuniDialog(gestiuni, selectedCodGest, title);
            var result = await dlg.Show(Application.Current.MainPage.Navigation, true);

            if (result == DialogButtonType.OK && dlg.SelectedItem != null)
                return dlg.SelectedItem as WMGestiune;

            return null;
        }
        /// <summary>
        /// Picks the consumption warehouse from production units only. A warehouse without a symbol
        /// is refused because submit requires SimbolGestiune.
        /// </summary>
        private async void ExecuteSelectGestiuneCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var gestiune = await GetGestiune("Gestiunea de consum", SimbolGestiune, true);
                if (gestiune is null)
                    return;

                if (string.IsNullOrWhiteSpace(gestiune.Simbol))
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu", false, "Renunță", "Reîncearcă");
                    return;
                }

                // Symbol and name are set together so the label always matches the symbol sent on
                // submit.
                this.SimbolGestiune = gestiune.Simbol;
                this.Gestiune = gestiune.Denumire;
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
        /// Opens the production order line picker and, on OK, recomputes the per-line article
        /// shares. Cancelling keeps the previous selection.
        /// </summary>
        private async void ExecuteSelectOrderItemsCommand(object obj)
        {
            try
            {
                IsBusy = true;

                // The codes of the lines already selected are passed so the dialog can mark them;
                // on the first opening this argument is null.
                var dlg = new SearchInternalProdOrderItemWithHeaderDialog("Articole comenzi productie deschise", _internalService, null, true, _selectedOrdersGroups?.SelectMany(x => x.Select(e => e.CodItem)).ToArray());
                var result = await dlg.Show(Application.Current.MainPage.Navigation, true);
                if (result == DialogButtonType.OK)
                {
                    // The dialog's groups replace the previous selection as a whole, so lines
                    // unchecked in the dialog drop out.
                    _selectedOrdersGroups = dlg.SelectedGroups;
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

        /// <summary>
        /// Submits the voucher after confirmation. Checks run in order: consumption warehouse, at
        /// least one article, then at least one order row. Each failed check shows a message and
        /// keeps the page open.
        /// </summary>
        private async void ExecuteOnMenuCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var dlgResult = await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Atenție", "Generez bonul de consum în WinMentor?", false, "Da", "Nu", "Renunță");
                if (dlgResult != DialogButtonType.Yes)
                    return;

                if (string.IsNullOrWhiteSpace(SimbolGestiune))
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Gestiunea este obligatorie", false, "Renunță", "Reîncearcă");
                    return;
                }

                if (AditionalItems.Count == 0)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Bonul de consum trebuie să conțină cel puțin o linie", false, "Renunță", "Reîncearcă");
                    return;
                }

                if (OrderAditionalItems.Count == 0)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Selectați cel putin o linie de comandă", false, "Renunță", "Reîncearcă");
                    return;
                }

                List<SaveBonConsumItem> saveBonConsumItems = new List<SaveBonConsumItem>();

                // Lines are built from OrderAditionalItems, not AditionalItems. Each row is one
                // article's share on one order line, so 2 articles and 3 selected lines give 6
                // voucher lines. Each line is marked Suplimentare and carries its order line code
                // and the article's own delivery warehouse.
                foreach (var grp in OrderAditionalItems)
                {
                    foreach (var element in grp)
                    {
                        string identif = string.Empty;
                        switch (_articleIdentifierType)
                        {
                            case 0: identif = element.CodInternArticol; break;
                            case 1: identif = element.CodExternArticol; break;
                            default: identif = $"{element.CodArticol}"; break;
                        }

                        saveBonConsumItems.Add(new SaveBonConsumItem
                        {
                            IDArticol = identif.ToString(),
                            Cant = element.Cantitate,
                            UM = element.Um,
                            SimbolGestiune = element.SimbolGestiuneDeLivrare,
                            CodLinieCmd = element.CodLinieCmd,
                            Suplimentare = true
                        });
                    }
                }

                // Company, subunit and abbreviation come from the current session. Luna is derived
                // from the current date through Utils.GetWinMENTORDirectoryFromDate.
                var request = new AddBonDeConsumRequest
                {
                    Cod = DataSource.Instance.CurrentWMFirma.Cod,
                    CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                    Luna = Utils.GetWinMENTORDirectoryFromDate(DateTime.Now),
                    Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat,
                    DataDocument = DateTime.Now,
                    TipConsum = TipConsum,
                    SimbolGestiuneConsum = SimbolGestiune,
                    Items = saveBonConsumItems
                };

                var result = await _service.AddBonDeConsum(request);
                if (!result.IsSuccessStatusCode)
                    throw new Exception(result.StatusMessage);

                // A business error containing "NEOPERAT" is shown in a dialog, and execution then
                // reaches the PopAsync below. Any other business error is thrown to the handler,
                // and the page stays open.
                if (!result.Data.Success)
                {
                    if(result.Data.ErrorMessage.Contains("NEOPERAT"))
                        await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", result.Data.ErrorMessage, false, "Renunță", "Reîncearcă");
                    else
                        throw new Exception(result.Data.ErrorMessage);
                }

                await App.HomeCoordinator.NavigationExtra.Navigation.PopAsync();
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
        /// Resolves a scanned barcode to an article code and adds the scanned quantity. Transport
        /// errors, API errors and unknown barcodes each show their own dialog and add nothing.
        /// </summary>
        private async void ExecuteBarcodeScannedCommand(object obj)
        {
            try
            {
                IsBusy = true;

                // The parameter must be a BarcodeScannedArgs; any other type throws, and the catch
                // below handles it.
                BarcodeScannedArgs args = (BarcodeScannedArgs)obj;

                var result = await _nomenclatoareService.InfoCodBareArticol(DataSource.Instance.CurrentWMFirma.Cod, args.Barcode);
                if (!result.IsSuccessStatusCode)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire cod EAN", result.StatusMessage, false, "Renunță", "Reîncearcă");
                    return;
                }

                if (!result.Data.Success)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire cod EAN", result.Data.ErrorMessage, false, "Renunță", "Reîncearcă");
                    return;
                }

                if (result.Data.Data == null)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul {args.Barcode} nu a fost găsit", "Bine");
                    return;
                }

                var codArticol = result.Data.Data.CodArticol;

                // The scanned quantity is added to an existing row rather than replacing it, so
                // scanning the same article twice sums both quantities.
                await UpdateItem(codArticol, (decimal)args.Quantity, false);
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
        /// Fetches the article details and adds or updates its row in AditionalItems, then rebuilds
        /// the order rows. Both shown callers pass overrideQuantity false. This method has no
        /// try/catch, so exceptions from the service calls reach the caller's handler.
        /// </summary>
        public async Task UpdateItem(int codArticol, decimal quantity, bool overrideQuantity)
        {
            var iares = await MobileRestApi.Instance.InfoArticole(new InfoArticleParam
            {
                CodArticol = codArticol,
                CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                CodClient = null,
                CodGestiune = null,
                Denumire = string.Empty,
                CodExtern = string.Empty,
                CodIntern = string.Empty
            });

            if (!iares.Success)
            {
                await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire informații articol", iares.ErrorMessage, false, "Renunță", "Reîncearcă");
                return;
            }

            // Exactly one match is required. Zero or several matches show a message and add
            // nothing.
            if ((iares.InfoArticole == null || iares.InfoArticole.Count() == 0))
            {
                await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul  nu a fost găsit", "Bine");
                return;
            }

            if (iares.InfoArticole.Count() > 1)
            {
                await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul a fost găsit de {iares.InfoArticole.Count()} ori", "Bine");
                return;
            }

            var art = iares.InfoArticole.First();

            // For an article already in the list only the quantity changes, and the row keeps the
            // delivery warehouse it got when it was first added.
            var liteAri = AditionalItems.Where(x => x.CodArticol == codArticol).FirstOrDefault();
            if (liteAri == null)
            {
                string simbolGestiuneLivrare = this.SimbolGestiuneDeLivrareImplicita;
                string gestiuneLivrare = this.GestiuneDeLivrareImplicita;

                // Without a default delivery warehouse, each new article asks for one, and
                // cancelling drops the article.
                if (string.IsNullOrWhiteSpace(simbolGestiuneLivrare))
                {
                    var gestiune = await GetGestiune("Gestiunea de livrare", null, false);
                    if (gestiune is null)
                        return;

                    simbolGestiuneLivrare = gestiune.Simbol;
                    gestiuneLivrare = gestiune.Denumire;
                }

                // The price falls back to 0 when the article has no default price with VAT.
                // ShowValues is false when there is no user or the user lacks the price-viewing
                // permission.
                liteAri = new BonDeConsumItemAditionalViewModel()
                {
                    ArticleName = art.Articol.Denumire,
                    Um = art.Articol.UM,
                    CodArticol = codArticol,
                    CodExternArticol = art.Articol.CodExtern,
                    CodInternArticol = art.Articol.CodIntern,
                    Pret = art.Articol.PretImplicitCuTVA?.PretVanzare ?? 0,
                    TVA = art.Articol.TVA,
                    ShowValues = App.AuthenticationService.CurrentUser?.Can(Permission.MOB_VIZUALIZARE_PRETURI) ?? false,
                    Cantitate = quantity,
                    SimbolGestiuneDeLivrare = simbolGestiuneLivrare,
                    GestiuneDeLivrare = gestiuneLivrare,
                };

                AditionalItems.Add(liteAri);
            }
            else
            {
                if (!overrideQuantity)
                    liteAri.Cantitate += quantity;
                else
                    liteAri.Cantitate = quantity;
            }

            // Runs for new and existing rows alike, so the order rows always reflect the current
            // quantities.
            RecalculateOrdersItems();
        }

        /// <summary>
        /// Edits the quantity and delivery warehouse of the article whose code is the int
        /// parameter. Only a SaveChanges result applies the edits and recomputes the shares; any
        /// other result leaves the row untouched.
        /// </summary>
        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                IsBusy = true;

                int id = (int)obj;

                var item = _aditionalItems.Where(x => x.CodArticol == id).FirstOrDefault();
                if (item is null)
                    return;

                var dlg = new BonDeConsumEditAditionalItemDialog(_nomenclatoareService, item.ArticleName, item.Cantitate, item.GestiuneDeLivrare, item.SimbolGestiuneDeLivrare);
                var result = await dlg.Show(Application.Current.MainPage.Navigation, true);
                if(result == DialogButtonType.SaveChanges)
                {
                    item.SimbolGestiuneDeLivrare = dlg.SimbolGestiuneLivrare;
                    item.GestiuneDeLivrare = dlg.GestiuneLivrare;
                    item.Cantitate = dlg.Quantity;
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

        /// <summary>
        /// Clears OrderAditionalItems and rebuilds it from scratch, so its Clear and Add calls also
        /// refresh the record label. For each selected line of each group, one row is added per
        /// article. The row carries the line's data and the article's data, and its quantity is the
        /// article's share of that line.
        /// </summary>
        private void RecalculateOrdersItems()
        {
            OrderAditionalItems.Clear();
            // With no articles, or no selected groups, the list stays empty; submit then refuses
            // to send.
            if (AditionalItems.Count == 0 || _selectedOrdersGroups == null || _selectedOrdersGroups.Count() == 0)
                return;

            // Divisor for the proportional split: the remaining quantity summed over every Selected
            // line in the selected groups. Example: lines with 30 and 10 remaining give 40; an item of 8
            // then puts 8 / 40 * 30 = 6 on the first line and 2 on the second.
            decimal totalQ = _selectedOrdersGroups.Sum(x => x.Where(y => y.Selected).Sum(y => y.QuantityRemained));

            foreach (var group in _selectedOrdersGroups)
            {
                foreach (var item in group.Where(x => x.Selected))
                {
                    // A group that already holds a row for this line code is found here, and the
                    // loop below is skipped. As a result, a line code that appears twice in the
                    // selection gets its rows only once.
                    var orderGroup = OrderAditionalItems.Where(x => x.ContainsItem(item.CodItem)).FirstOrDefault();
                    if (orderGroup == null)
                    {
                        // Groups are keyed by order series, number and date, so lines of the same
                        // order document share one display group.
                        orderGroup = OrderAditionalItems.Where(x => x.SerieComanda == group.SerieDocument &&
                        x.NumarComanda == group.NumarDocument && x.DataComanda == group.DataDocument).FirstOrDefault();
                        if (orderGroup == null)
                        {
                            orderGroup = new BonDeConsumItemAditionalGroupedLinieComandaViewModel(new List<BonDeConsumItemAditionalLinieComandaViewModel>())
                            {
                                SerieComanda = group.SerieDocument,
                                NumarComanda = group.NumarDocument,
                                DataComanda = group.DataDocument                            
                            };

                            OrderAditionalItems.Add(orderGroup);
                        }

                        // Example with two articles, A of 8 and B of 4, over selected lines of 30
                        // and 10 remaining (totalQ 40). The first line gets A 6 and B 3, and the
                        // second gets A 2 and B 1, so each article's total stays unchanged.
                        foreach (var addItem in AditionalItems)
                        {
                            // When totalQ is zero, which happens when every selected line has
                            // nothing remaining, each row gets quantity 0 instead of dividing by
                            // zero.
                            var sharePerUnit = totalQ == 0 ? 0 : addItem.Cantitate / totalQ;

                            orderGroup.Add(new BonDeConsumItemAditionalLinieComandaViewModel
                            {
                                CodLinieCmd = item.CodItem,
                                ArticolCmd = item.ArticleName,
                                UMCmd = item.UmSecundara,
                                GestiuneComanda = item.SimbolGestiuneImplicita,
                                Cantitate = sharePerUnit * item.QuantityRemained,

                                ArticleName = addItem.ArticleName,
                                Um = addItem.Um,
                                CodArticol = addItem.CodArticol,
                                CodExternArticol = addItem.CodExternArticol,
                                CodInternArticol = addItem.CodInternArticol,
                                Pret = addItem.Pret,
                                TVA = addItem.TVA,
                                SimbolGestiuneDeLivrare = addItem.SimbolGestiuneDeLivrare,
                                GestiuneDeLivrare = addItem.GestiuneDeLivrare,
                                CantitateComanda = item.QuantityRemained,
                                ShowValues = App.AuthenticationService.CurrentUser?.Can(Permission.MOB_VIZUALIZARE_PRETURI) ?? false,
                            });
                        }
                    }
                }
            }
        }

        #endregion        

        /// <summary>
        /// Scanning is switched off after the base cleanup, so no further scans reach this view
        /// model.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            ScanEnabled = false;
        }
    }
}
