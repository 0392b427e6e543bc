/*
 * Builds a new consumption voucher from items of open production orders and sends it to WinMENTOR.
 * FirstRun runs three dialogs in order: the default delivery stock, then the production
 * (consumption) stock, then the order items. The chosen order groups are flattened by LoadData
 * into FlatDisplayList, which holds order headers, product rows and material rows. Quantities
 * typed or scanned on a product row are spread to its material rows by recipe quantity. Material
 * rows can also be edited one by one. The menu command turns material rows with a positive
 * quantity into request lines and closes the page once the service accepts them.
 */
using RenteRio.BarcodeDecoder.Models;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.InventoryMobile.UI.ViewModels.Internal;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.Sdk;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Models;
using RenteRio.WinMENTOR.Sdk.Models.Iesiri.BonuriDeConsum;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI;
using RenteRio.XamarinForms.UI.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza
{
    public class BonDeConsumNewBazaViewModel : BaseViewModel, IHasCollectionViewModel
    {
        /// <summary>
        /// Set from the constructor argument. The barcode handler below takes its quantity from the
        /// scan arguments, not from this value.
        /// </summary>
        private double _defaultScanQuantity = 1;
        #region Props
        public double DefaultScanQuantity
        {
            get => _defaultScanQuantity;
            set => SetObservedProperty(ref _defaultScanQuantity, value);
        }
        public ICommand OnSearchCommand { get; set; }

        /// <summary>
        /// Set to true by the constructor and back to false in OnDispose.
        /// </summary>
        private bool _scanEnabled;
        public bool ScanEnabled
        {
            get => _scanEnabled;
            set => SetObservedProperty(ref _scanEnabled, value);
        }
        private bool _scanning;
        public bool Scanning
        {
            get => _scanning;
            set => SetObservedProperty(ref _scanning, value);
        }
        public ICommand OnItemSelectedCommand { get; private set; }
        public ICommand OnMainItemSelectedCommand { get; private set; }
        public ICommand OnMenuCommand { get; private set; }

        
        public ICommand SelectGestiuneCommand { get; private set; }
        public ICommand SelectTipConsumCommand { get; private set; }
        public ICommand SelectOrderItemsCommand { get; private set; }
        public ICommand SelectGestiuneDeLivrareImplicitaCommand { get; set; }
        public ICommand BarcodeScannedCommand { get; set; }

        /// <summary>
        /// The "..." placeholder is shown until a default delivery stock is chosen; the symbol
        /// setter below puts it back when the symbol is cleared.
        /// </summary>
        private string _gestiuneDeLivrareImplicita = "...";
        public string GestiuneDeLivrareImplicita
        {
            get => _gestiuneDeLivrareImplicita;
            set => SetObservedProperty(ref _gestiuneDeLivrareImplicita, value);
        }

        string _simbolGestiuneDeLivrareImplicita;
        public string SimbolGestiuneDeLivrareImplicita
        {
            get => _simbolGestiuneDeLivrareImplicita;
            set
            {
                SetObservedProperty(ref _simbolGestiuneDeLivrareImplicita, value);
                // A blank symbol also resets the display name, so name and symbol cannot disagree.
                // A non-blank symbol leaves the name alone, so callers must set the name
                // themselves after the symbol.
                if(string.IsNullOrWhiteSpace(value))
                    GestiuneDeLivrareImplicita = "...";
            }
        }
        public string DescDoc { get; set; }

        public DateTime Data { get; set; }

        /// <summary>
        /// Starts at the production/investment value set in the constructor, can be changed through
        /// the picker, and is sent as the voucher's consumption type.
        /// </summary>
        TipConsumEnum _tipConsum;
        public TipConsumEnum TipConsum
        {
            get => _tipConsum;
            set => SetObservedProperty(ref _tipConsum, value);
        }

        private string _gestiune ="...";
        public string Gestiune
        {
            get => _gestiune;
            set => SetObservedProperty(ref _gestiune, value);
        }


        private string _simbolGestiune;
        /// <summary>
        /// Required before submission. SelectGestiuneAsync only ever sets it to a non-blank symbol
        /// of a production stock.
        /// </summary>
        public string SimbolGestiune
        {
            get => _simbolGestiune;
            set => SetObservedProperty(ref _simbolGestiune, value);
        }



        private string _UserName;
        public string UserName
        {
            get => _UserName;
            set => SetObservedProperty(ref _UserName, value);
        }

        private string _RecordsNumber;
        /// <summary>
        /// Text of the form "N records", recomputed at the end of LoadData.
        /// </summary>
        public string RecordsNumber {
            get => _RecordsNumber;
            set => SetObservedProperty(ref _RecordsNumber, value);
        }

        /// <summary>
        /// One flat list with three row kinds in sequence: a header per order group, then for each
        /// selected item its grouped product row followed by that item's material rows. Handlers
        /// find rows by Id or by type and use IndexOf for scrolling, so the order of rows matters.
        /// </summary>
        public ObservableCollection<IBonDeConsumBazaHierarchyItem> FlatDisplayList { get; set; } = new ObservableCollection<IBonDeConsumBazaHierarchyItem>();
        /// <summary>
        /// The groups last confirmed in the order dialog. Their CodItem values preselect the dialog
        /// when it is reopened, and LoadData rebuilds the list from them.
        /// </summary>
        IEnumerable<GroupedInternalProdOrderItemHeaderViewModel> _selectedOrdersGroups;

        /// <summary>
        /// Search and barcode handlers scroll through View.CollectionView, so the page must assign
        /// this before those commands run.
        /// </summary>
        public IHasCollectionView View { get; set; }
        #endregion

        #region Members
        IOutgoingService _service;
        INomenclatoareService _nomenclatoareService;
        IInternalService _internalService;
        /// <summary>
        /// Chooses which code is sent as IDArticol on submission: 0 internal code, 1 external code,
        /// any other value the numeric article code.
        /// </summary>
        int _articleIdentifierType;
        #endregion


        /// <summary>
        /// Stores the services and settings, binds each command to its handler and sets defaults.
        /// The user name comes from the current user through null-conditional access, so it may end
        /// up null.
        /// </summary>
        public BonDeConsumNewBazaViewModel(IOutgoingService service, IInternalService internalService, INomenclatoareService nomenclatoareService, int articleIdentifierType, double defaultScanQuantity)
        {
            _service = service;
            _nomenclatoareService = nomenclatoareService;
            _internalService = internalService;
            _articleIdentifierType = articleIdentifierType;
            DefaultScanQuantity = defaultScanQuantity;
            DescDoc = "Bon de consum nou";
            Data = DateTime.Now;
            TipConsum = TipConsumEnum.Pentru_productie_sau_investitii_;
            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
            OnMainItemSelectedCommand = new BaseCommand(ExecuteMainItemSelectedCommand);
            OnMenuCommand = new BaseCommand(ExecuteOnMenuCommand);
            BarcodeScannedCommand = new BaseCommand(ExecuteBarcodeScannedCommand);
            SelectGestiuneCommand = new BaseCommand(ExecuteSelectGestiuneCommand);
            SelectTipConsumCommand = new BaseCommand(ExecuteSelectTipConsumCommand);
            SelectOrderItemsCommand = new BaseCommand(ExecuteSelectOrderItemsCommand);
            SelectGestiuneDeLivrareImplicitaCommand = new BaseCommand(ExecuteSelectGestiuneDeLivrareImplicitaCommand);
            OnSearchCommand = new BaseCommand(ExecuteOnSearchCommand);

            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
            // The list is still empty here, so this always reads "0 records".
            RecordsNumber = $"{FlatDisplayList.Count()} records";
            ScanEnabled = true;
           
        }

        /// <summary>
        /// Handles a tap on a product row. obj must be a Guid; a failed cast is caught and passed
        /// to App.ExceptionHandler. Ids that belong to header or material rows give null through
        /// the "as" cast and the handler returns, and the finally block still clears IsBusy.
        /// </summary>
        async void ExecuteMainItemSelectedCommand(object obj) 
        {
            try
            {
                IsBusy = true;
                var id = (Guid)obj;
                var item = FlatDisplayList.Where(x => x.Id == id).FirstOrDefault() as BonDeConsumBazaGroupedItemViewModel;
                if (item == null)
                    return;
                // The dialog is prefilled with the current quantity, or with the maximum when none
                // is set yet. For example, Cantitate 0 and CantitateMaxima 12 show 12.
                var dlg = new NumericInput(Icon: DialogIcon.Number, Title: "Cantitate", Value: (double)(item.Cantitate == 0 ? item.CantitateMaxima : item.Cantitate));
                var res = await dlg.Show(Application.Current.MainPage.Navigation);
                if (res == DialogButtonType.Ok)
                {
                    // rewrite is true, so the typed value replaces the product quantity instead of
                    // being added to it.
                    UpdateArtQuantity(item, (decimal)dlg.Value, true);
                }
                
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally { 
                IsBusy = false;
            }
        
        }
        /// <summary>
        /// Sets the product quantity (replace when rewrite is true, add otherwise), then recomputes
        /// every material row with the same CodItem as product quantity times CantitateReteta. For
        /// example, adding 1 to 2 gives 3, and a material with recipe 0.5 becomes 1.5. Any quantity
        /// entered earlier on those material rows through the edit dialog is overwritten.
        /// </summary>
        private void UpdateArtQuantity(BonDeConsumBazaGroupedItemViewModel art, decimal value, bool rewrite = false)
        {
            art.Cantitate = rewrite ? value : art.Cantitate + value;
            foreach (var bc in FlatDisplayList.Where(x => x is BonDeConsumBazaItemViewModel && ((BonDeConsumBazaItemViewModel)x).CodItem == art.CodItem))
            {
                ((BonDeConsumBazaItemViewModel)bc).Cantitate = art.Cantitate * ((BonDeConsumBazaItemViewModel)bc).CantitateReteta;
            }
        }

        /// <summary>
        /// Order matters: the default delivery stock is chosen first so that LoadData can copy it
        /// into the new material rows. Cancelling a dialog does not stop the next step, but an
        /// exception skips the remaining steps and goes to App.ExceptionHandler.
        /// </summary>
        public async Task FirstRun()
        {
            try
            {
                IsBusy = true;

                await SelectGestiuneDeLivrareImplicitaAsync();
                await SelectGestiuneAsync();
                await SelectOrderItemsAsync();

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
        /// Runs without IsBusy or a try/catch. The term is matched case-insensitively against the
        /// external code, internal code and name of grouped product rows only, and the first match
        /// is scrolled to the top.
        /// </summary>
        async void ExecuteOnSearchCommand(object obj)
        {
            var dlg = new StringInput(DialogIcon.Search, "Căutare produs finit", "")
            {
                Keyboard = Keyboard.Text,
                IsPassword = false,
                HorizontalTextAlignment = TextAlignment.Center,
            };
            var res = await dlg.Show(Application.Current.MainPage.Navigation);
            if (res == DialogButtonType.Ok)
            {
                string searchTerm = dlg.Value;

                // Null codes or names count as no match through the "?? false" fallbacks.
                var item = FlatDisplayList.Where(x => x is BonDeConsumBazaGroupedItemViewModel e
                && ((e.CodExternArticol?.Contains(searchTerm, StringComparison.OrdinalIgnoreCase) ?? false) || (e.CodInternArticol?.Contains(searchTerm, StringComparison.OrdinalIgnoreCase) ?? false) || (e.ArticleName?.Contains(searchTerm, StringComparison.OrdinalIgnoreCase) ?? false))).FirstOrDefault() as BonDeConsumBazaGroupedItemViewModel;
                if (item != null)
                {
                    var index = FlatDisplayList.IndexOf(item);
                    View.CollectionView.ScrollTo(index, -1, ScrollToPosition.Start, true);
                }
                else
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Nu a fost găsit niciun articol", "Bine");
                }
            }
        }

        /// <summary>
        /// Wraps the delivery stock selection with IsBusy and central exception handling.
        /// </summary>
        async void ExecuteSelectGestiuneDeLivrareImplicitaCommand(object obj)
        {
            try
            {
                IsBusy = true;

                await SelectGestiuneDeLivrareImplicitaAsync();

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
        /// Offers only stocks that are not of the production type. Cancelling returns silently. A
        /// stock without a symbol shows an error and returns, and in both cases the current default
        /// and existing rows are kept.
        /// </summary>
        private async Task SelectGestiuneDeLivrareImplicitaAsync()
        {
                var ges = await GetGestiune("Gestiunea de livrare implicită", SimbolGestiuneDeLivrareImplicita, false);
                if (string.IsNullOrWhiteSpace(ges?.Simbol))
                {
                    if (ges != null)
                        await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu", false, "Renunță", "Reîncearcă");
                    return;
                }

            // OfType keeps only material rows; header and product rows carry no delivery stock.
            var allItems = FlatDisplayList?.ToList().OfType<BonDeConsumBazaItemViewModel>().ToList();
            if (allItems?.Count > 0)
            {
                var existsValue = allItems.Any(x => !string.IsNullOrWhiteSpace(x.SimbolGestiuneDeLivrare));
                var replaceLines = true;
                // When no row has a delivery stock yet, replaceLines stays true and every row
                // receives the new one without a question.
                if (existsValue)
                {
                    // Any answer other than Yes, including "Renunță", leaves replaceLines false.
                    // Rows that are still blank are then filled, and the default below still
                    // changes.
                    replaceLines = await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Confirmare", "Setez gestiunea " + ges.Denumire + " ca gestiune de livrare implicită pentru toate materialele adăugate în bonul de consum?", false, "Da", "Nu", "Renunță") == DialogButtonType.Yes;
                }

                foreach (var item in allItems)
                {
                    if (replaceLines ||
                        string.IsNullOrWhiteSpace(item.SimbolGestiuneDeLivrare))
                    {
                        item.SimbolGestiuneDeLivrare = ges.Simbol;
                        item.GestiuneDeLivrare = ges.Denumire;
                    }
                }
            }
            // Stored as the default that LoadData puts on material rows created later. The symbol
            // is set before the name because the symbol setter can reset the name.
            SimbolGestiuneDeLivrareImplicita = ges.Simbol;
            GestiuneDeLivrareImplicita = ges.Denumire;
                

        }
        /// <summary>
        /// Wraps the order item selection with IsBusy and central exception handling.
        /// </summary>
        async void ExecuteSelectOrderItemsCommand(object obj)
        {
            try
            {
                IsBusy = true;

                await SelectOrderItemsAsync();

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

        private async Task SelectOrderItemsAsync()
        {
            string title = "Articole comenzi productie deschise";
            // The preselection holds the CodItem of every item in the previously kept groups, not
            // only the selected ones. It is null on the first run.
            var dlg = new SearchInternalProdOrderItemWithHeaderDialog(title, _internalService, null, true, _selectedOrdersGroups?.SelectMany(x=>x.Select(e=>e.CodItem)).ToArray());
            var res = await dlg.Show(Application.Current.MainPage.Navigation);
            // On cancel the list is left as it was; on Ok the returned groups replace the stored
            // ones and the list is rebuilt.
            if (res == DialogButtonType.Ok)
            {
                _selectedOrdersGroups = dlg.SelectedGroups;
                LoadData(_selectedOrdersGroups);
            }
        }
        
        /// <summary>
        /// Rebuilds the whole list from the chosen groups. Groups with no selected item add no
        /// header. Product rows are always created fresh and keep no earlier product quantity,
        /// while material rows take back the quantity and delivery stock of a previous row with the
        /// same item and material line.
        /// </summary>
        void LoadData(IEnumerable<GroupedInternalProdOrderItemHeaderViewModel> rawData)
        {
            // The snapshot must be taken before Clear, otherwise the values entered earlier could
            // not be carried over.
            var previousList = FlatDisplayList?.ToList();
            FlatDisplayList.Clear();
            foreach (var grp in rawData?.ToArray())
            {
                var rawItems = grp.Where(x => x.Selected).ToArray();
                if(rawItems.Length == 0)
                {
                    continue;
                }
                FlatDisplayList.Add(new BonDeConsumBazaComandaViewModel
                {
                    CodComanda = grp.CodComanda,
                    DataDocument = grp.DataDocument,
                    Note = grp.Note,
                    NumarDocument = grp.NumarDocument,
                    SerieDocument = grp.SerieDocument
                }) ;
                foreach (var item in rawItems)
                {
                    FlatDisplayList.Add(new BonDeConsumBazaGroupedItemViewModel
                    {
                        ArticleName = item.ArticleName,
                        CantitateMaxima = item.QuantityRemained,
                        CodExternArticol = item.ExternalCode,
                        CodInternArticol = item.InternalCode,
                        Um = item.UmPrincipala,
                        CodItem = item.CodItem,
                        IdArticleObject = item.IdArticleObject,
                    });
                    foreach (var mat in item.Materiale)
                    {
                        // Matching uses both CodProdMat and CodItem, so a material shared by two
                        // products keeps each row's own earlier values.
                        var prevItem = previousList?.Where(x => x is BonDeConsumBazaItemViewModel && ((BonDeConsumBazaItemViewModel)x).CodProdMat == mat.CodProdMat && ((BonDeConsumBazaItemViewModel)x).CodItem == item.CodItem).FirstOrDefault() as BonDeConsumBazaItemViewModel;
                        // The earlier quantity is used, or 0 when there is no match. A non-blank
                        // earlier delivery stock wins over the current default. A missing recipe
                        // quantity becomes 0, so UpdateArtQuantity will later set that material to
                        // 0.
                        FlatDisplayList.Add(new BonDeConsumBazaItemViewModel { CodItem = item.CodItem, CodProdMat = mat.CodProdMat, CodArticol = mat.IdArticleObject, CodExternArticol = mat.ExternalCode, CodInternArticol = mat.InternalCode, CantitateMaxima = mat.QuantityRemained, CantitateReteta = mat.CantitateReteta.GetValueOrDefault(), UM = mat.UmSecundara, ArticleName = mat.ArticleName, Cantitate = prevItem?.Cantitate ?? 0, GestiuneDeLivrare = !string.IsNullOrWhiteSpace(prevItem?.GestiuneDeLivrare) ? prevItem?.GestiuneDeLivrare : GestiuneDeLivrareImplicita, SimbolGestiuneDeLivrare = !string.IsNullOrWhiteSpace(prevItem?.SimbolGestiuneDeLivrare) ? prevItem?.SimbolGestiuneDeLivrare : SimbolGestiuneDeLivrareImplicita });
                    }
                }
                
            }
            // The count includes header and product rows. For example, one order with one product
            // and two materials gives "4 records".
            RecordsNumber = $"{FlatDisplayList.Count()} records";
        }

        /// <summary>
        /// Shows the consumption types as text in a picker and maps the chosen text back to the
        /// enum value. Each label comes from the member's DescriptionAttribute, or from its name
        /// when there is none.
        /// </summary>
        async void ExecuteSelectTipConsumCommand(object obj)
        {
            try
            {
                IsBusy = true;
                var enumValues = Enum.GetValues(typeof(TipConsumEnum)).Cast<TipConsumEnum>().ToList();

                // Obținem descrierile pentru UI
                var tipConsumItems = enumValues.Select(tc =>
                {
                    var fieldInfo = typeof(TipConsumEnum).GetField(tc.ToString());
                    var attribute = fieldInfo?.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;
                    string description = attribute?.Description ?? tc.ToString();

                    return new { Value = tc, Description = description };
                }).ToList();

                // Extragem doar descrierile pentru UI
                var descriptions = tipConsumItems.Select(x => x.Description).ToList();

                // Used to preselect the current type; -1 leaves the picker with no selection.
                int selectedIndex = enumValues.IndexOf(TipConsum);

                var itemTemplate = new DataTemplate(() =>
                {
                    var label = new Label
                    {
                        FontSize = 16,
                        VerticalOptions = LayoutOptions.Center,
                        Margin = new Thickness(10, 5)
                    };
                    // Binding to "." shows the description string itself.
                    label.SetBinding(Label.TextProperty, ".");
                    return label;
                });
                var dlg = new BasePickerDialog(Icon: DialogIcon.Info, Title: "Selectați Tipul de Consum", useXF: true, needPortrait: false)
                {
                    ItemsSource = descriptions, // interfața va afișa aceste texte
                    SelectedItem = selectedIndex >= 0 ? descriptions[selectedIndex] : null,
                    ItemTemplate = itemTemplate
                };
                var res = await dlg.Show(Application.Current.MainPage.Navigation);
                if (res == DialogButtonType.Ok )
                {

                    if (dlg.SelectedItem != null)
                    {
                        string selectedDesc = dlg.SelectedItem as string;
                       // Mapping goes by text, so if two members shared a description, the first
                       // of them would be chosen.
                       var enumValue = tipConsumItems.FirstOrDefault(x => x.Description == selectedDesc)?.Value;
                        if (enumValue.HasValue)
                        {
                            TipConsum = enumValue.Value;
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
        /// Loads all stocks of the current firm. A failed HTTP status or an unsuccessful result
        /// throws with the server message, which the calling command's catch then shows. prod true
        /// keeps stocks whose types include Prod; false keeps the others.
        /// </summary>
        private async Task<WMGestiune> GetGestiune(string title, string simbolGestiune, bool prod)
        {
            var response = await _nomenclatoareService.Gestiuni(DataSource.Instance.CurrentWMFirma.Cod);
            if (!response.IsSuccessStatusCode)
                throw new Exception(response.StatusMessage);
            if (!response.Data.Success)
                throw new Exception(response.Data.ErrorMessage);
            var gestiuni = prod ? response.Data.Gestiuni.Where(x => x.Tipuri.Contains(WinMENTOR.Sdk.Common.TipGestiune.Prod)).ToList() : response.Data.Gestiuni.Where(x => !x.Tipuri.Contains(WinMENTOR.Sdk.Common.TipGestiune.Prod)).ToList();
            int? selectedItemID = null;
            if (!string.IsNullOrWhiteSpace(simbolGestiune))
            {
                // Preselects the stock whose symbol equals the one passed in; no match leaves no
                // preselection.
                selectedItemID = gestiuni.Where(X => X.Simbol == simbolGestiune).FirstOrDefault()?.Cod;
            }
            // With exactly one candidate it is returned at once without showing a dialog, so the
            // user is never asked.
            if (gestiuni.Count == 1)
                return gestiuni[0];
            var dlg = new Dialogs.GestiuniDialog(gestiuni, selectedItemID, title);
            if (await dlg.Show(Application.Current.MainPage.Navigation) == DialogButtonType.Ok)
            {
                if (dlg.SelectedItem != null)
                {

                    return dlg.SelectedItem as WMGestiune;
                }
            }
            // Reached on cancel or when nothing was selected; callers treat null as "keep the
            // current choice".
            return null;
        }

        /// <summary>
        /// Wraps the consumption stock selection with IsBusy and central exception handling.
        /// </summary>
        async void ExecuteSelectGestiuneCommand(object obj)
        {
            try
            {
                IsBusy = true;

                await SelectGestiuneAsync();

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
        /// Lets the user choose a production stock. Cancelling, or picking a stock without a
        /// symbol, leaves the current consumption stock unchanged.
        /// </summary>
        private async Task SelectGestiuneAsync()
        {
            var ges = await GetGestiune("Gestiunea de consum", SimbolGestiune, true);
            if (ges == null)
                return;
            if (string.IsNullOrWhiteSpace(ges.Simbol))
            {
                await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu", false, "Renunță", "Reîncearcă");
                return;
            }
            SimbolGestiune = ges.Simbol;
            Gestiune = ges.Denumire;
        }
        /// <summary>
        /// Submits the voucher after confirmation. The consumption stock must be set and the list
        /// must not be empty. The emptiness check counts every row kind, but only material rows
        /// with a quantity above zero are sent as lines.
        /// </summary>
        async void ExecuteOnMenuCommand(object obj)
        {
            try
            {
                IsBusy = true;
                if (await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Atenție", "Generez bonul de consum în WinMentor?", false, "Da", "Nu", "Renunță") == DialogButtonType.Yes)
                {
                    if (string.IsNullOrWhiteSpace(SimbolGestiune))
                    {
                        await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Gestiunea este obligatorie", false, "Renunță", "Reîncearcă");
                        return;
                    }
                    if (FlatDisplayList.Count == 0)
                    {
                        await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Bonul de consum trebuie să conțină cel puțin o linie", false, "Renunță", "Reîncearcă");
                        return;
                    }
                    List<SaveBonConsumItem> items = new List<SaveBonConsumItem>();
                    // OfType drops header and product rows, leaving only material rows.
                    var all = FlatDisplayList?.ToList().OfType<BonDeConsumBazaItemViewModel>().ToList();

                    foreach (var item in all.Where(x => x.Cantitate > 0))
                    {
                        string idArticol = string.Empty;
                        switch (_articleIdentifierType)
                        {
                            case 0:
                                idArticol = item.CodInternArticol;
                                break;
                            case 1:
                                idArticol = item.CodExternArticol;
                                break;
                            default:
                            case 2:
                                idArticol = item.CodArticol.ToString();
                                break;
                        }
                        // Each line carries its own delivery stock symbol, and CodLinieCmd links
                        // it to its production order material line.
                        items.Add(new SaveBonConsumItem { IDArticol = idArticol.ToString(), Cant = item.Cantitate, UM = item.UM, SimbolGestiune = item.SimbolGestiuneDeLivrare, CodLinieCmd = item.CodProdMat, Suplimentare = false });
                    }
                    var request = new AddBonDeConsumRequest
                    {
                        Cod = DataSource.Instance.CurrentWMFirma.Cod,
                        CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                        Luna = WinMENTOR.Sdk.Utils.GetWinMENTORDirectoryFromDate(DateTime.Now),
                        Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat,
                        DataDocument = DateTime.Now,
                        TipConsum = TipConsum,
                        SimbolGestiuneConsum = SimbolGestiune,
                        Items = items
                    };
                    var response = await _service.AddBonDeConsum(request);

                    if (!response.IsSuccessStatusCode)
                        throw new Exception(response.StatusMessage);
                    if (!response.Data.Success)
                    {
                        // A message containing "NEOPERAT" is only shown, and the code then goes on
                        // to close the page. Any other failure throws, which keeps the page open.
                        if (response.Data.ErrorMessage.Contains("NEOPERAT"))
                        {
                            await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", response.Data.ErrorMessage, false, "Renunță", "Reîncearcă");
                        }
                        else
                            throw new Exception(response.Data.ErrorMessage);
                    }
                    // Reached after a successful save or after the "NEOPERAT" message.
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
        /// Looks up the scanned barcode for the current firm. HTTP failures, unsuccessful results
        /// and unknown articles are shown as dialogs instead of being thrown.
        /// </summary>
        async void ExecuteBarcodeScannedCommand(object obj)
        {
            try
            {
                IsBusy = true;
                var args = (XamarinForms.BarCodeReader.BarcodeScannedArgs)obj;
                var response = await _nomenclatoareService.InfoCodBareArticol(DataSource.Instance.CurrentWMFirma.Cod, args.Barcode);
                if (!response.IsSuccessStatusCode)
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire cod EAN", response.StatusMessage, false, "Renunță", "Reîncearcă");
                else
                    if (!response.Data.Success)
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire cod EAN", response.Data.ErrorMessage, false, "Renunță", "Reîncearcă");
                else
                {
                    if (response.Data.Data == null)
                        await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Articolul " + args.Barcode + " nu a fost găsit", "Bine");
                    else
                    {
                        var articol = response.Data.Data;
                        // Takes the first product row, in list order, whose IdArticleObject equals
                        // the article code and whose CantDiff is above zero. When the same article
                        // appears under several orders, rows that no longer meet this are skipped.
                        var item = FlatDisplayList.Where(x => x is BonDeConsumBazaGroupedItemViewModel grouped 
                        && (grouped.IdArticleObject == articol.CodArticol)
                        && (grouped.CantDiff > 0)).FirstOrDefault() as BonDeConsumBazaGroupedItemViewModel;
                        if (item != null)
                        {
                            var index = FlatDisplayList.IndexOf(item);
                            View.CollectionView.ScrollTo(index, -1, ScrollToPosition.Start, true);
                            // The scanned quantity is added to the product row (rewrite false) and
                            // spread to its materials by recipe quantity.
                            UpdateArtQuantity(item, (decimal)args.Quantity, false);
                        }
                        else
                        {
                            await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Nu a fost găsit niciun articol cu codul " + args.Barcode + "\nsau producția comenzilor pentru acest articol a fost completată .", "Bine");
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
        /// Handles a tap on a material row. Ids of other row kinds give null and the handler
        /// returns. The edit dialog is prefilled with the current quantity, or with the maximum
        /// when none is set, together with the row's delivery stock.
        /// </summary>
        async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                IsBusy = true;
                var id = (Guid)obj;
                var item = FlatDisplayList.Where(x => x.Id == id).FirstOrDefault() as BonDeConsumBazaItemViewModel;
                if (item == null)
                    return;
                var dlg = new BonDeConsumEditItemDialog(_nomenclatoareService, item.ArticleName, item.Cantitate == 0 ? item.CantitateMaxima : item.Cantitate, item.GestiuneDeLivrare, item.SimbolGestiuneDeLivrare);
                var res = await dlg.Show(Application.Current.MainPage.Navigation);
                if (res == DialogButtonType.Save )
                {
                    // Going over the remaining quantity needs confirmation. For example,
                    // CantitateMaxima 10 and an entry of 12 ask first, and any answer but Yes
                    // leaves the row unchanged.
                    if (dlg.Quantity > item.CantitateMaxima)
                    {
                        var q1 = await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Confirmare", $"Cantitatea introdusă este mai mare decât cantitatea rămasă de consumat ({item.CantitateMaxima}).\nDoriți să continuați?", false, "Da", "Nu", "Renunță");
                        if (q1 != DialogButtonType.Yes)
                            return;
                    }
                    // These values last only until the parent product's quantity is next changed,
                    // because UpdateArtQuantity then recomputes this row's quantity.
                    item.Cantitate = dlg.Quantity;
                    item.GestiuneDeLivrare = dlg.GestiuneLivrare;
                    item.SimbolGestiuneDeLivrare = dlg.SimbolGestiuneLivrare;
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
        /// Runs the base cleanup, then turns scanning off.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            ScanEnabled = false;
        }
    }
}
