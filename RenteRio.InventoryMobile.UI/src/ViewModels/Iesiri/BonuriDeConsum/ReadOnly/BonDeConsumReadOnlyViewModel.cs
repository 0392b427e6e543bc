/*
 * Builds the read-only screen for one BonDeConsum. The constructor groups the slip's lines into
 * BonDeConsumReadOnlyGroupedItemViewModel rows, one per distinct combination of article code, UM,
 * price and TVA, and fills the header texts. Two search paths, the article dialog and a barcode
 * scan resolved through INomenclatoareService, both end in GoToArticle. GoToArticle either scrolls
 * the attached view's CollectionView to the article's group or shows a warning. Tapping a line
 * finds it by Guid across the groups and opens an order info page when the line has an order date.
 * View must be set before any search reaches GoToArticle.
 */
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.XamarinForms;
using static RenteRio.XamarinForms.BarCodeReader;
using RenteRio.XamarinForms.UI.Interfaces;

using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Collections.ObjectModel;

using System.Linq;
using Xamarin.Forms;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using System.Threading.Tasks;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.WinMENTOR.Sdk.Common;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.ReadOnly
{
    public class BonDeConsumReadOnlyViewModel : BaseViewModel, IHasCollectionViewModel
    {
        public ICommand OnItemSelectedCommand { get; private set; }
        public ICommand OnArticleSearchCommand { get; set; }
        public ICommand BarcodeScannedCommand { get; set; }

        bool _scanEnabled;
        /// <summary>
        /// Turned on as the last step of the constructor and turned off in OnDispose.
        /// </summary>
        public bool ScanEnabled
        {
            get => _scanEnabled;
            set => SetObservedProperty(ref _scanEnabled, value);
        }

        bool _scanning;
        public bool Scanning
        {
            get => _scanning;
            set => SetObservedProperty(ref _scanning, value);
        }

        public string DescDoc { get; set; }

        TipConsumEnum _tipConsum;
        public TipConsumEnum TipConsum
        {
            get => _tipConsum;
            set => SetObservedProperty(ref _tipConsum, value);
        }

        /// <summary>
        /// Shows "..." until the constructor assigns the slip's Gestiune.
        /// </summary>
        string _gestiune = "...";
        public string Gestiune
        {
            get => _gestiune;
            set => SetObservedProperty(ref _gestiune, value);
        }

        string _simbolGestiune;
        public string SimbolGestiune
        {
            get => _simbolGestiune;
            set => SetObservedProperty(ref _simbolGestiune, value);
        }

        string _UserName;
        public string UserName
        {
            get => _UserName;
            set => SetObservedProperty(ref _UserName, value);
        }

        string _RecordsNumber;
        public string RecordsNumber
        {
            get => _RecordsNumber;
            set => SetObservedProperty(ref _RecordsNumber, value);
        }

        /// <summary>
        /// Initialised inline so the constructor can Add groups to Items directly.
        /// </summary>
        ObservableCollection<BonDeConsumReadOnlyGroupedItemViewModel> _items = new ObservableCollection<BonDeConsumReadOnlyGroupedItemViewModel>();
        public ObservableCollection<BonDeConsumReadOnlyGroupedItemViewModel> Items
        {
            get => _items;
            private set
            {
                _items = value;

                OnPropertyChanged(nameof(Items));
            }
        }

        private INomenclatoareService _nomenclatoareService { get; }
        /// <summary>
        /// Assigned from outside. GoToArticle reads View.CollectionView with no null check, so View
        /// must be set before a search or scan finds an article.
        /// </summary>
        public IHasCollectionView View { get; set; }

        public BonDeConsumReadOnlyViewModel(INomenclatoareService nomenclatoareService, BonDeConsum bonDeConsum)
        {
            _nomenclatoareService = nomenclatoareService;

            List<BonDeConsumReadOnlyGroupedItemViewModel> grouped = new List<BonDeConsumReadOnlyGroupedItemViewModel>();

            // Throws before touching bonDeConsum.Items, so a null slip never reaches the grouping
            // loop.
            if (bonDeConsum is null)
            {
                throw new ArgumentNullException(nameof(bonDeConsum));
            }

            foreach(var item in bonDeConsum.Items)
            {
                // Linear search of the groups built so far. A line joins a group only when article
                // code, UM, price (null taken as 0) and TVA all match. For example, two lines of
                // article 7 in the same UM at price 5 share one group, while a third line at price
                // 6 starts another. A null TVA matches only a null TVA.
                var group = grouped
                    .Where(x =>
                        x.CodArticol == item.CodArticol &&
                        x.Um == item.UM &&
                        x.Pret == (item.Pret ?? 0) &&
                        x.TVA == item.TVA
                    )
                    .FirstOrDefault();
                
                if (group == null)
                {
                    // The header fields come from the first line that opens the group; later
                    // matching lines add only their quantity and order data. ShowValues is false
                    // when there is no current user, and otherwise reflects whether that user has
                    // the permission.
                    group = new BonDeConsumReadOnlyGroupedItemViewModel(new List<BonDeConsumReadOnlyItemViewModel>())
                    {
                        ArticleName = item.Articol,
                        Um = item.UM,
                        Pret = item.Pret ?? 0,
                        TVA = item.TVA,

                        CodArticol = item.CodArticol,
                        CodExternArticol = item.CodExternArticol,
                        CodInternArticol = item.CodInternArticol,
                        ShowValues = App.AuthenticationService.CurrentUser?.Can(Mobitools.Services.Abstractions.Authentication.Permission.DayBoksAffichageArticole) ?? false
                    };
                    grouped.Add(group);
                }
                
                // Added through Add, so the group's OnCollectionChanged hooks this line's
                // PropertyChanged; a null Cantitate counts as 0.
                group.Add(new BonDeConsumReadOnlyItemViewModel
                {
                    Cantitate = item.Cantitate ?? 0,

                    ArticolCmd = item.ArticolCmd,
                    DataComanda = item.DataComanda,
                    GestiuneComanda = item.GestiuneComanda,
                    NumarComanda = item.NumarComanda,
                    SerieComanda = item.SerieComanda,
                    UMCmd = item.UMCmd,

                    CodLinieCmd = item.CodArticolCmd,
                });
            }

            // Groups reach Items only after all lines are grouped, in the order in which each
            // combination first appears on the slip.
            foreach (var group in grouped)
            {
                Items.Add(group);
            }

            // The "dd MMM yyyy" format takes its month abbreviation from the current culture.
            DescDoc = $"Bon de consum: {bonDeConsum.Serie} {bonDeConsum.Numar} din {bonDeConsum.Data.ToString("dd MMM yyyy")}";
            Gestiune = bonDeConsum.Gestiune;
            SimbolGestiune = bonDeConsum.SimbolGestiune;

            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);

            BarcodeScannedCommand = new BaseCommand(ExecuteBarcodeScannedCommand);
            OnArticleSearchCommand = new BaseCommand(ExecuteOnArticleSearchCommand);

            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
            // Counts groups, not slip lines: three lines that merge into two groups give "2
            // records".
            RecordsNumber = $"{Items.Count()} records";
            ScanEnabled = true;

        }

        /// <summary>
        /// The async void command handler has no caller awaiting it. Errors are therefore caught
        /// here and passed to App.ExceptionHandler, and finally clears IsBusy on every path.
        /// </summary>
        private async void ExecuteOnArticleSearchCommand(object obj)
        {
            try
            {
                IsBusy = true;
                
                ArticoleLiteDialog dlgArtLite = new ArticoleLiteDialog();
                // Only an OK result whose selection is a WMArticolBaseInfo leads to GoToArticle. A
                // cancel, or any other selection type, does nothing.
                if (await dlgArtLite.Show(Xamarin.Forms.Application.Current.MainPage.Navigation, true) == DialogButtonType.OK)
                {
                    if (dlgArtLite.SelectedItem is WMArticolBaseInfo art)
                    {
                        await GoToArticle(art.Cod);
                    }
                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Expects obj to be BarcodeScannedArgs. Any other type throws InvalidCastException, which
        /// the inner catch passes to App.ExceptionHandler.
        /// </summary>
        private async void ExecuteBarcodeScannedCommand(object obj)
        {
            try
            {
                try
                {
                    IsBusy = true;

                    var args = (BarcodeScannedArgs)obj;

                    // Looks up the barcode within the current firm's code from
                    // DataSource.Instance. Three failures are told apart: an unsuccessful HTTP
                    // status, an API error reported in the payload, and a successful lookup that
                    // returned no article.
                    var result = await _nomenclatoareService
                        .InfoCodBareArticol(DataSource.Instance.CurrentWMFirma.Cod, args.Barcode);

                    if (!result.IsSuccessStatusCode)
                    {
                        var response = await ErrorDialog.Show(
                                        Xamarin.Forms.Application.Current.MainPage.Navigation,
                                        "Eroare citire cod EAN",
                                        result.StatusMessage,
                                        false,
                                        "Renunță",
                                        "Reîncearcă");
                    }
                    else if (!result.Data.Success)
                    {
                        var response = await ErrorDialog.Show(
                                        Xamarin.Forms.Application.Current.MainPage.Navigation,
                                        "Eroare citire cod EAN",
                                        result.Data.ErrorMessage,
                                        false,
                                        "Renunță",
                                        "Reîncearcă");
                    }
                    else if (result.Data.Data == null)
                    {
                        await InformationDialog.Show(
                            Xamarin.Forms.Application.Current.MainPage.Navigation,
                            "Atenție!",
                            $"Articolul {args.Barcode} nu a fost găsit", "Bine"
                        );
                    }
                    else
                    {
                        // Only this branch can move the list: the barcode's article code is then
                        // searched among the groups by GoToArticle.
                        WMInfoCodBareArticol codBarJson = result.Data.Data;

                        await GoToArticle(codBarJson.CodArticol);
                    }
                }
                catch (Exception e)
                {
                    await App.ExceptionHandler(e);
                    return;
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Matches on CodArticol only. When one article has several groups with a different UM,
        /// price or TVA, the first group in Items is chosen. ScrollTo puts that group's first line
        /// at the start without animation. Every group built by the constructor holds at least one
        /// line, so FirstOrDefault finds one there.
        /// </summary>
        public async Task GoToArticle(int codArticol)
        {
            var found = this.Items.Where(x => x.CodArticol == codArticol).FirstOrDefault();
            if (found != null)
            {
                View.CollectionView.ScrollTo(found.FirstOrDefault(), found, ScrollToPosition.Start, false);
            }
            else
            {
                await InformationDialog.Show(
                            Xamarin.Forms.Application.Current.MainPage.Navigation,
                            "Atenție!",
                            $"Articolul nu există pe bonul de consum!", "Bine"
                        );
            }
        }

        /// <summary>
        /// Expects obj to be the Guid of a tapped BonDeConsumReadOnlyItemViewModel; an Id that no
        /// line has ends quietly after the group search.
        /// </summary>
        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                IsBusy = true;

                Guid id = (Guid)obj;

                BonDeConsumReadOnlyGroupedItemViewModel found = null;

                // The first pass finds the group holding the Id, and the second finds the line
                // inside that group, so each line is compared by Id.
                foreach (var waz in this.Items)
                {
                    if (waz.ContainsBonDeConsumItemViewModel(id))
                    {
                        found = waz;

                        break;
                    }
                }

                if (found == null)
                {
                    return;
                }


                BonDeConsumReadOnlyItemViewModel foundViewModel = null;
                foreach(var item in found)
                {
                    if (item.Id == id)
                    {
                        foundViewModel = item;
                        break;
                    }
                }

                if (foundViewModel == null)
                {
                    return;
                }
                else
                {
                    // Only lines with an order date open InfoBonDeConsumCmd, which receives the
                    // line itself as BindingContext; other lines do nothing.
                    if (foundViewModel.DataComanda != null)
                    {
                        await new InfoBonDeConsumCmd { BindingContext = foundViewModel }.Show(
                            Xamarin.Forms.Application.Current.MainPage.Navigation);
                    }
                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
                return;
            }
            finally
            {

                IsBusy = false;
            }
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            // Reverses the constructor's last step once the screen is disposed.
            ScanEnabled = false;
        }
    }
}
