/*
 * Shows a delivery note as read-only groups of lines and lets the user find an article on it by
 * scanning a barcode or picking one from a dialog. The constructor groups the note's lines once,
 * by article, unit, price and VAT, and fills Items. It then sets the header text and creates the
 * commands. The scan and search paths both resolve an article code and pass it to UpdateItem.
 * UpdateItem only scrolls the bound collection view to that article's group, or warns that the
 * article is not on the note. View must be assigned by the page before a found article can be
 * scrolled to.
 */
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.WinMENTOR.Sdk.Entities.Intrari;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.XamarinForms;
using static RenteRio.XamarinForms.BarCodeReader;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.XamarinForms.UI.Interfaces;
using RenteRio.Mobitools.Services.Abstractions.Authentication;

namespace RenteRio.InventoryMobile.UI.ViewModels.Incoming
{
    public class NotaDePredareReadOnlyViewModel : BaseViewModel, IHasCollectionViewModel
    {
        /// <summary>
        /// Placeholder text shown until the constructor replaces it with the note's management
        /// name.
        /// </summary>
        private string _gestiune = "...";
        /// <summary>
        /// Created up front because the constructor adds groups to it instead of replacing the
        /// collection.
        /// </summary>
        private ObservableCollection<NotaDePredareReadOnlyGroupedItemViewModel> _items = new ObservableCollection<NotaDePredareReadOnlyGroupedItemViewModel>();
        private bool _scanEnabled;
        private bool _scanning;
        private string _simbolGestiune;
        private string _UserName;
        private string _RecordsNumber;
        private INomenclatoareService _nomenclatoareService;

        public ICommand OnArticleSearchCommand { get; set; }
        public ICommand BarcodeScannedCommand { get; set; }

        public bool ScanEnabled { get => _scanEnabled; set => SetObservedProperty(ref _scanEnabled, value); }

        public bool Scanning { get => _scanning; set => SetObservedProperty(ref _scanning, value); }

        public string DescDoc { get; set; }
        public DateTime Data { get; set; }
        public string Gestiune { get => _gestiune; set => SetObservedProperty(ref _gestiune, value); }
        public string SimbolGestiune { get => _simbolGestiune; set => SetObservedProperty(ref _simbolGestiune, value); }
        public string UserName { get => _UserName; set => SetObservedProperty(ref _UserName, value); }
        public string RecordsNumber { get => _RecordsNumber; set => SetObservedProperty(ref _RecordsNumber, value); }
        /// <summary>
        /// Replacing the collection raises a change notification for Items. Adding to the existing
        /// one relies on the ObservableCollection's own notifications.
        /// </summary>
        public ObservableCollection<NotaDePredareReadOnlyGroupedItemViewModel> Items { get => _items; private set { _items = value; OnPropertyChanged(); } }

        /// <summary>
        /// UpdateItem dereferences this when it finds a match, so it must be set before a scan or
        /// search can succeed.
        /// </summary>
        public IHasCollectionView View { get; set; }

        public NotaDePredareReadOnlyViewModel(INomenclatoareService nomenclatoareService, NotaDePredare notaDePredare)
        {
            _nomenclatoareService = nomenclatoareService;

            var items = new List<NotaDePredareReadOnlyGroupedItemViewModel>();

            foreach (var item in notaDePredare.Items)
            {
                // Groups are matched by article code, unit, price (null taken as 0) and VAT. For
                // example, two lines of article 5 in "buc" at price 10 with VAT 19 end in one
                // group with two children, while a third at price 12 opens a second group. The
                // search is linear over the groups built so far.
                var group = items.Where(x => x.CodArticol == item.CodArticol
                                          && x.Um == item.UM
                                          && x.Pret == (item.Pret ?? default)
                                          && x.TVA == item.TVA).FirstOrDefault();

                if (group == null)
                {
                    // A null price is stored as zero on the group, and matching above compares
                    // the same value, so a null-price line and a zero-price line share a group.
                    group = new(new List<NotaDePredareReadOnlyItemViewModel>())
                    {
                        ArticleName = item.Articol,
                        Um = item.UM,
                        Pret = item.Pret ?? default,
                        TVA = item.TVA,
                        CodArticol = item.CodArticol,
                        CodExternArticol = item.CodExternArticol,
                        CodInternArticol = item.CodInternArticol,
                        ShowValues = App.AuthenticationService.CurrentUser?.Can(Permission.FilterByAgenti) ?? false
                    };

                    items.Add(group);
                }

                // A null quantity becomes 0. CodLinieCmd is filled from the source line's
                // CodArticolCmd. Every group gets at least this one child, so later FirstOrDefault
                // calls on a group return an item.
                group.Add(new()
                {
                    Cantitate = item.Cantitate ?? default,
                    ArticolCmd = item.ArticolCmd,
                    DataComanda = item.DataComanda,
                    GestiuneComanda = item.GestiuneComanda,
                    NumarComanda = item.NumarComanda,
                    SerieComanda = item.SerieComanda,
                    UMCmd = item.UMCmd,
                    CodLinieCmd = item.CodArticolCmd,
                });
            }

            // Groups are copied into Items in the order each key was first met in the note's
            // lines.
            foreach (var i in items)
            {
                Items.Add(i);
            }

            // The "MMM" month abbreviation follows the current culture.
            DescDoc = $@"Notă de predare: {notaDePredare.SeriaDoc} {notaDePredare.NrDoc} din {notaDePredare.DataDoc.ToString("dd MMM yyyy")}";
            Gestiune = notaDePredare.Gestiune;
            SimbolGestiune = notaDePredare.SimbolGestiune;
            Data = notaDePredare.DataDoc;

            BarcodeScannedCommand = new BaseCommand(ExecuteBarcodeScannedCommand);
            OnArticleSearchCommand = new BaseCommand(ExecuteOnArticleSearchCommand);

            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
            // Counts groups, not the note's individual lines.
            RecordsNumber = $"{Items.Count()} records";
            ScanEnabled = true;
        }

        /// <summary>
        /// Opens the lightweight article picker. Only on OK with a WMArticolBaseInfo selection is
        /// the code passed to UpdateItem. Any exception goes to the app handler, and IsBusy is
        /// cleared in finally.
        /// </summary>
        private async void ExecuteOnArticleSearchCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var dlgArtLite = new ArticoleLiteDialog();

                var btnClicked = await dlgArtLite.Show(Application.Current.MainPage.Navigation, canDissmiss: true);
                if (btnClicked == RenteRio.XamarinForms.DialogButtonType.OK)
                {
                    if (dlgArtLite.SelectedItem is WMArticolBaseInfo article)
                    {
                        await UpdateItem(article.Cod, 1, false);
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

        /// <summary>
        /// The command parameter must be a BarcodeScannedArgs, or the cast throws and the app
        /// exception handler deals with it. Each failed check shows a dialog and returns without
        /// touching the list.
        /// </summary>
        private async void ExecuteBarcodeScannedCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var args = (BarcodeScannedArgs)obj;

                // Resolves the barcode against the current company's article records.
                var response = await _nomenclatoareService.InfoCodBareArticol(DataSource.Instance.CurrentWMFirma.Cod, args.Barcode);

                // Transport-level failure, such as an unsuccessful HTTP status.
                if (!response.IsSuccessStatusCode)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire cod EAN", response.StatusMessage, canDissmiss: false, btnCancel: "Renunță", btnTextOK: "Reîncearcă");
                    return;
                }

                // The call reached the service, but the service reported an error in its own
                // payload.
                if (!response.Data.Success)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare citire cod EAN", response.Data.ErrorMessage, canDissmiss: false, btnCancel: "Renunță", btnTextOK: "Reîncearcă");
                    return;
                }

                // A successful answer with no data means the barcode matched no article.
                if (response.Data.Data == null)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul {args.Barcode} nu a fost găsit", "Bine");
                    return;
                }

                var item = response.Data.Data;


                // The scanned quantity is passed on, but UpdateItem only uses the article code to
                // locate a group.
                await UpdateItem(item.CodArticol, (decimal)args.Quantity, false);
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
        /// Only the first group with the code is used. An article split into several groups by
        /// unit, price or VAT scrolls to the earliest one. No match shows a warning dialog instead.
        /// </summary>
        public async Task UpdateItem(int codArticol, decimal quantity, bool overrideQuantity)
        {
            var existing = Items.Where(x => x.CodArticol == codArticol).FirstOrDefault();
            if (existing != null)
            {
                // Scrolls to the group's first line, with the group as its header, aligned to the
                // top and without animation.
                View.CollectionView.ScrollTo(existing.FirstOrDefault(), existing, ScrollToPosition.Start, false);
            }
            else
            {
                await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Articolul nu există pe nota de predare!", "Bine");
            }
        }

        /// <summary>
        /// Scanning is turned off after the base cleanup, so a disposed view model stops
        /// advertising that it accepts scans.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            ScanEnabled = false;
        }
    }
}
