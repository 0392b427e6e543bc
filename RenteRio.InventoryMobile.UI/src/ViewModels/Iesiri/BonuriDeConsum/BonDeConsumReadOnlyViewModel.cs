/*
 * Builds a read-only view of a BonDeConsum and lets the user find one of its articles on screen.
 * The constructor groups the document's lines by article code, unit, price and VAT, fills Items
 * with those groups and sets the header text, user name and record count. The search-dialog
 * command and the barcode command each resolve an article code and pass it to GoToArticle, which
 * scrolls the attached View's collection to the matching group. Selecting a line opens a page with
 * its order details. The async command handlers set IsBusy while they run and send any exception
 * to App.ExceptionHandler.
 */
using RenteRio.Essentials.MVVM.Base;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using System;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using System.Collections.Generic;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Items;
using RenteRio.WinMENTOR.Sdk.Common;
using System.Linq;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.UI.Dialogs;
using System.Threading.Tasks;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.XamarinForms.UI.Interfaces;
using RenteRio.XamarinForms;
using RenteRio.InventoryMobile.Core.DataManager;
using Xamarin.Forms;
using RenteRio.XamarinForms.BarCodeReader;
using RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;
using System.Collections.ObjectModel;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.Models.AuthenticatedUser;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum
{
    public class BonDeConsumReadOnlyViewModel : BaseViewModel, IHasCollectionViewModel
    {
        #region Public Properties
        public ICommand OnItemSelectedCommand { get; private set; }

        public ICommand OnArticleSearchCommand { get; set; }
        public ICommand BarcodeScannedCommand { get; set; }

        /// <summary>
        /// Set to true at the end of the constructor and back to false in OnDispose.
        /// </summary>
        private bool _scanEnabled;
        public bool ScanEnabled
        {
            get
            {
                return _scanEnabled;
            }
            set
            {
                SetObservedProperty(ref _scanEnabled, value);
            }
        }

        private bool _scanning;
        public bool Scanning
        {
            get
            {
                return _scanning;
            }
            set
            {
                SetObservedProperty(ref _scanning, value);
            }
        }

        /// <summary>
        /// Assigned only in the constructor and raises no change notification, so bindings must
        /// read it after construction.
        /// </summary>
        public string DescDoc { get; set; }

        TipConsumEnum _tipConsum;
        public TipConsumEnum TipConsum
        {
            get { return _tipConsum; }
            set
            {
                SetObservedProperty(ref _tipConsum, value);
            }
        }

        private string _gestiune = "...";
        public string Gestiune
        {
            get { return _gestiune; }
            set
            {
                SetObservedProperty(ref _gestiune, value);
            }
        }

        string _simbolGestiune;
        public string SimbolGestiune
        {
            get { return _simbolGestiune; }
            set
            {
                SetObservedProperty(ref _simbolGestiune, value);
            }
        }

        string _UserName;
        public string UserName
        {
            get { return _UserName; }
            set
            {
                SetObservedProperty(ref _UserName, value);
            }
        }

        /// <summary>
        /// Counts groups, not source lines: three lines for the same article with the same unit,
        /// price and VAT produce "1 records".
        /// </summary>
        string _RecordsNumber;
        public string RecordsNumber
        {
            get { return _RecordsNumber; }
            set
            {
                SetObservedProperty(ref _RecordsNumber, value);
            }
        }

        #endregion

        #region Collections

        /// <summary>
        /// The constructor adds to this existing instance, so the private setter is only needed
        /// when the whole collection is replaced.
        /// </summary>
        ObservableCollection<BonDeConsumGroupedItemViewModel> _items = new ObservableCollection<BonDeConsumGroupedItemViewModel>();
        public ObservableCollection<BonDeConsumGroupedItemViewModel> Items
        {
            get => _items; private set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        INomenclatoareService _nomenclatoareService;
        /// <summary>
        /// GoToArticle dereferences View.CollectionView whenever a matching group exists, so the
        /// page must assign View before a search or scan can reach that point.
        /// </summary>
        public IHasCollectionView View { get; set; }
        #endregion

        public BonDeConsumReadOnlyViewModel(INomenclatoareService nomenclatoareService, BonDeConsum bonDeConsum)
        {
            _nomenclatoareService = nomenclatoareService;

            List<BonDeConsumGroupedItemViewModel> groups = new List<BonDeConsumGroupedItemViewModel>();

            // The check runs before any line is read, so a null document fails without touching
            // Items.
            if (bonDeConsum is null)
                throw new ArgumentNullException(nameof(bonDeConsum));

            foreach (var item in bonDeConsum.Items)
            {
                // Lines are merged when they share code, unit, price and VAT, and a null price
                // counts as 0. For example, two lines with the same article code, UM and TVA, one
                // priced null and one priced 0, land in the same group. The same article at two
                // prices yields two groups.
                var existingViewModel =
                    groups
                    .Where(x =>
                        x.CodArticol == item.CodArticol &&
                        x.Um == item.UM &&
                        x.Pret == (item.Pret ?? 0) &&
                        x.TVA == item.TVA
                    ).FirstOrDefault();

                if (existingViewModel is null)
                {
                    existingViewModel = new BonDeConsumGroupedItemViewModel(new List<BonDeConsumItemViewModel>())
                    {
                        ArticleName = item.Articol,
                        Um = item.UM,
                        Pret = item.Pret ?? 0,
                        TVA = item.TVA,
                        CodArticol = item.CodArticol,
                        CodExternArticol = item.CodExternArticol,
                        CodInternArticol = item.CodInternArticol,
                        ShowValues = SecurityBLL.CurrentUser?.Can(Permission.ViewPretBonuriDeConsum) ?? false
                    };

                    groups.Add(existingViewModel);
                }

                // Each source line becomes one child of its group, with a null quantity shown as
                // 0.
                existingViewModel.Add(new BonDeConsumItemViewModel()
                {
                    Cantitate = item.Cantitate ?? 0,
                    ArticolCmd = item.ArticolCmd,
                    DataComanda = item.DataComanda,
                    GestiuneComanda = item.GestiuneComanda,
                    NumarComanda = item.NumarComanda,
                    SerieComanda = item.SerieComanda,
                    UMCmd = item.UMCmd,
                    CodLinieCmd = item.CodArticolCmd
                });
            }

            // The groups are built in a local list first so the lookup above works on plain
            // objects; each Add here still raises its own collection-changed event.
            foreach (var group in groups)
                Items.Add(group);

            // The month abbreviation in "dd MMM yyyy" comes from the current culture.
            DescDoc = $"Bon de consum: {bonDeConsum.Serie} {bonDeConsum.Numar} din {bonDeConsum.Data.ToString("dd MMM yyyy")}";
            Gestiune = bonDeConsum.Gestiune;
            SimbolGestiune = bonDeConsum.SimbolGestiune;

            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
            BarcodeScannedCommand = new BaseCommand(ExecuteBarcodeScannedCommand);
            OnArticleSearchCommand = new BaseCommand(ExecuteOnArticleSearchCommand);

            // Stays null when there is no current user or the user has no User record.
            UserName = SecurityBLL.CurrentUser?.User?.UserID;
            RecordsNumber = $"{Items.Count()} records";

            ScanEnabled = true;
        }

        private async void ExecuteOnArticleSearchCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var dlgArtLite = new ArticoleLiteDialog();
                // Only the positive button continues. A selection that is not a WMArticolBaseInfo
                // becomes null through the "as" cast and is ignored.
                if (await dlgArtLite.Show(Application.Current.MainPage.Navigation, true) == DialogButtonType.Positive)
                {
                    var item = dlgArtLite.SelectedItem as WMArticolBaseInfo;
                    if (item is not null)
                    {
                        await GoToArticle(item.Cod);
                    }
                }
            }
            catch (Exception x)
            {
                await App.ExceptionHandler(x);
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
                // This is a direct cast, so any other argument type throws, and the catch below
                // handles it.
                var barcodeScannedArgs = (BarcodeScannedArgs)obj;

                // The barcode is looked up only within the currently selected company, through its
                // code.
                var response = await _nomenclatoareService.InfoCodBareArticol(new()
                {
                    CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                    BarCode = barcodeScannedArgs.Barcode
                });

                // Three outcomes stop the flow before navigation: a failed HTTP call, a
                // service-reported error, and a successful reply with no article.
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
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul {barcodeScannedArgs.Barcode} nu a fost găsit", "Bine");
                    return;
                }

                var barcode = response.Data.Data;

                await GoToArticle(barcode.CodArticol);
            }
            catch (Exception x)
            {
                await App.ExceptionHandler(x);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public async Task GoToArticle(int codArticol)
        {
            // An article can span several groups when its unit, price or VAT differ, and only the
            // first such group in Items is targeted.
            var item = Items.Where(x => x.CodArticol == codArticol).FirstOrDefault();
            if (item != null)
            {
                // The group is itself a collection, so its first line is the scroll target and the
                // group is passed as the containing group, aligned to the top without animation.
                View.CollectionView.ScrollTo(item.FirstOrDefault(),item, ScrollToPosition.Start, false);
            }
            else
            {
                await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul nu există pe bonul de consum!", "Bine");
            }
        }

        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                IsBusy = true;
                // Lines are identified by a Guid, and anything else passed here throws on the cast
                // and is handled by the catch.
                var id = (Guid)obj;

                // Each early return below still runs the finally block, so IsBusy is cleared.
                var parent = Items.Where(x => x.ContainsBonDeConsumItemViewModel(id)).FirstOrDefault();
                if (parent == null)
                    return;

                var selectedItem = parent.GetBonDeConsumItemViewModel(id);
                if (selectedItem == null)
                    return;

                // A line without an order date is treated as having no order information, so
                // selecting it does nothing.
                if (!selectedItem.DataComanda.HasValue)
                    return;

                // The details page binds directly to the selected line view model.
                await new InfoBonDeConsumCmd()
                {
                    BindingContext = selectedItem
                }.Show(Application.Current.MainPage.Navigation);
            }
            catch (Exception x)
            {
                await App.ExceptionHandler(x);
            }
            finally
            {
                IsBusy = false;
            }
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            // The base cleanup runs first, then scanning is turned off so the page stops accepting
            // barcodes after disposal.
            ScanEnabled = false;
        }

    }
}
