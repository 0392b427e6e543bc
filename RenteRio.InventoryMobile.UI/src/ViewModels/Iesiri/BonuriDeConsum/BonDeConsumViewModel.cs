/*
 * Drives a consumption voucher (bon de consum) screen. It either shows an existing voucher
 * read-only or builds a new one and submits it to WinMENTOR. An existing voucher's lines are
 * grouped per article in the constructor. On a new voucher, lines arrive from the article search
 * dialog or a barcode scan, and both paths go through UpdateItem, which looks up the article, asks
 * for a delivery warehouse and merges the quantity into a group. The menu command validates the
 * consumption warehouse and the lines, flattens every group into one request for IOutgoingService,
 * then pops the page. Writable, true only when no voucher is passed in, gates the menu, warehouse
 * and consumption-type commands and switches UpdateItem between adding lines and scrolling to
 * them.
 */
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.Enums;
using RenteRio.InventoryMobile.Core.Models.AuthenticatedUser;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;
using RenteRio.InventoryMobile.Core.Services.Responses.Nomenclatoare;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Items;
using RenteRio.InventoryMobile.UI.Views.Iesiri.BonuriDeConsum;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.API.Models.Iesiri.Responses;
using RenteRio.WinMENTOR.Sdk;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using RenteRio.WinMENTOR.Sdk.Models.Iesiri.BonuriDeConsum;
using RenteRio.WinMENTOR.Sdk.Responses.Iesiri;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using static RenteRio.WinMENTOR.API.Models.Iesiri.Responses.AddBonDeConsumResponse;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum
{
    public class BonDeConsumViewModel : BaseViewModel, IHasCollectionViewModel
    {
        #region Variables

        private bool _writable;
        private bool _scanEnabled;
        private bool _scanning;
        private string _customSearchButtonText;
        private bool _readOnly;
        /// <summary>
        /// Shown as a placeholder until a consumption warehouse is picked in
        /// ExecuteSelectGestiuneCommand or loaded from an existing voucher.
        /// </summary>
        private string _gestiune = "...";
        private TipConsumEnum _tipConsum;
        /// <summary>
        /// Symbol of the consumption warehouse; the save refuses to run while it is blank, and
        /// GetGestiune uses it to preselect a row.
        /// </summary>
        private string _simbolGestiune;
        private string _UserName;
        private string _RecordsNumber;

        private IOutgoingService _service;
        private INomenclatoareService _nomenclatoareService;
        /// <summary>
        /// The voucher being viewed; null means a new voucher is being built, which is what makes
        /// the view model writable.
        /// </summary>
        private BonDeConsum _bonDeConsum;

        private ObservableCollection<BonDeConsumGroupedItemViewModel> _items = new ObservableCollection<BonDeConsumGroupedItemViewModel>();
        /// <summary>
        /// Chooses which article code goes into IDArticol when saving: 0 the internal code, 1 the
        /// external code, 2 or any other value the numeric CodArticol.
        /// </summary>
        private int _articleIdentifierType;

        #endregion Variables

        #region Properties       

        public ICommand OnItemSelectedCommand { get; private set; }
        public ICommand OnMenuCommand { get; private set; }
        public ICommand SelectGestiuneCommand { get; private set; }
        public ICommand SelectTipConsumCommand { get; private set; }
        public ICommand OnArticleSearchCommand { get; set; }
        public ICommand BarcodeScannedCommand { get; set; }
        public ICommand SplitRecordCommand { get; private set; }

        public bool Writable
        {
            get => _writable;
            set
            {
                SetObservedProperty(ref _writable, value);
            }
        }

        public bool ScanEnabled
        {
            get => _scanEnabled;
            set
            {
                SetObservedProperty(ref _scanEnabled, value);
            }
        }

        public bool Scanning
        {
            get => _scanning;
            set
            {
                SetObservedProperty(ref _scanning, value);
            }
        }

        public string CustomSearchButtonText
        {
            get => _customSearchButtonText;
            set
            {
                SetObservedProperty(ref _customSearchButtonText, value);
            }
        }

        public bool ReadOnly
        {
            get => _readOnly;
            set
            {
                SetObservedProperty(ref _readOnly, value);
            }
        }

        public string DescDoc { get; set; }
        public DateTime Data { get; set; }
        public TipConsumEnum TipConsum
        {
            get => _tipConsum;
            set
            {
                SetObservedProperty(ref _tipConsum, value);
            }
        }
        public string Gestiune
        {
            get => _gestiune;
            set
            {
                SetObservedProperty(ref _gestiune, value);
            }
        }
        public string SimbolGestiune
        {
            get => _simbolGestiune;
            set
            {
                SetObservedProperty(ref _simbolGestiune, value);               
            }
        }
        public string UserName
        {
            get => _UserName;
            set
            {
                SetObservedProperty(ref _UserName, value);
            }
        }

        public string RecordsNumber
        {
            get => _RecordsNumber;
            set
            {
                SetObservedProperty(ref _RecordsNumber, value);
            }
        }
        /// <summary>
        /// Each group is one article row holding one or more sub-lines (quantity plus delivery
        /// warehouse or order data); being observable, groups added or removed later show up in the
        /// bound list.
        /// </summary>
        public ObservableCollection<BonDeConsumGroupedItemViewModel> Items
        {
            get { return _items; }
            private set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public bool IsConsumAditionalComandaInterna { get; set; }
        public bool IsConsumSuplimentarRetetaComandaInterna { get; set; }

        public IHasCollectionView View { get; set; }        

        public BonDeConsumType BonDeConsumType { get; private set; }
        #endregion

        #region Constructors

        public BonDeConsumViewModel(IOutgoingService service, INomenclatoareService nomenclatoareService, BonDeConsumType bonDeConsumType, BonDeConsum bonDeConsum, int articleIdentifierType)
        {
            this._service = service;
            this._nomenclatoareService = nomenclatoareService;
            this._bonDeConsum = bonDeConsum;
            // Writable and ReadOnly are always opposites, fixed at construction by whether an
            // existing voucher was supplied.
            this.Writable = bonDeConsum == null;
            this.ReadOnly = !this.Writable;
            this._articleIdentifierType = articleIdentifierType;
            IsConsumAditionalComandaInterna = bonDeConsumType == BonDeConsumType.ConsumAditionalComandaInterna;
            IsConsumSuplimentarRetetaComandaInterna = bonDeConsumType == BonDeConsumType.ConsumSuplimentarRetetaComandaInterna;
            BonDeConsumType = bonDeConsumType;

            // The plus glyph on the search button is only shown for new vouchers; a read-only
            // voucher gets an empty text.
            CustomSearchButtonText = Writable ? Fonts.CirclePlus : string.Empty;

            List<BonDeConsumGroupedItemViewModel> sourceItems = new List<BonDeConsumGroupedItemViewModel>();

            if (bonDeConsum != null)
            {
                foreach (BonDeConsumItem item in bonDeConsum.Items)
                {
                    // Grouping key is article code, UM, price (null counted as 0) and VAT. For
                    // example, two lines for article 100 in "buc" at price null and price 0 with
                    // equal VAT land in one group, while a different VAT starts a new group.
                    var targetItem = sourceItems.Where(x => (x.CodArticol == item.CodArticol && x.Um == item.UM && x.Pret == (item.Pret ?? 0) && x.TVA == item.TVA))
                        .FirstOrDefault();

                    if (targetItem == null)
                    {
                        // The price-visibility flag is read from the current user's permission
                        // once per group; without a logged-in user it is false.
                        targetItem = new BonDeConsumGroupedItemViewModel(new List<BonDeConsumItemViewModel>())
                        {
                            ArticleName = item.Articol,
                            Um = item.UM,
                            Pret = item.Pret ?? 0,
                            TVA = item.TVA,
                            CodArticol = item.CodArticol,
                            CodExternArticol = item.CodExternArticol,
                            CodInternArticol = item.CodInternArticol,
                            ShowValues = SecurityBLL.CurrentUser?.Can(Permission.ShowArticlePriceForBonuriConsum) ?? false

                        };
                        sourceItems.Add(targetItem);
                    }

                    // Every source line becomes its own sub-line, with a missing quantity stored
                    // as 0 and the order references copied so ExecuteOnItemSelectedCommand can
                    // show them later.
                    targetItem.Add(new BonDeConsumItemViewModel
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

                // Groups are collected in a local list first so the lookup above does not run
                // against the bound collection, and they keep the order in which each key first
                // appeared.
                foreach (var group in sourceItems)
                {
                    Items.Add(group);
                }

                // The date is formatted with the current culture's month abbreviation.
                DescDoc = $"Bon de consum: {bonDeConsum.Serie} {bonDeConsum.Numar} din {bonDeConsum.Data.ToString("dd MMM yyyy")}";
                Gestiune = bonDeConsum.Gestiune;
                SimbolGestiune = bonDeConsum.SimbolGestiune;
                Data = bonDeConsum.Data;
            }
            else
            {
                // A new voucher starts with no warehouse symbol and the current time as its
                // displayed date.
                DescDoc = "Bon de consum nou";
                Data = DateTime.Now;
            }

            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
            OnMenuCommand = new BaseCommand(ExecuteOnMenuCommand, CanExecuteOnMenuCommand);
            BarcodeScannedCommand = new BaseCommand(ExecuteBarcodeScannedCommand);
            SplitRecordCommand = new BaseCommand(ExecuteSplitRecordCommand);
            SelectGestiuneCommand = new BaseCommand(ExecuteSelectGestiuneCommand, CanExecuteSelectGestiuneCommand);
            SelectTipConsumCommand = new BaseCommand(ExecuteSelectTipConsumCommand, CanExecuteSelectTipConsumCommand);
            OnArticleSearchCommand = new BaseCommand(ExecuteOnArticleSearchCommand);
            UserName = SecurityBLL.CurrentUser?.User?.UserID;
            // Counts groups, not sub-lines, and is set only here; groups added in UpdateItem or
            // removed in ExecuteSplitRecordCommand leave this text unchanged.
            RecordsNumber = $"{Items.Count()} records";
            // Scanning is turned on for both modes; in read-only mode a scan only scrolls to an
            // existing article. OnDispose turns it off again.
            ScanEnabled = true;
        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// Opens the article picker and adds the chosen article through UpdateItem in additive
        /// mode.
        /// </summary>
        private async void ExecuteOnArticleSearchCommand(object obj)
        {
            try
            {
                IsBusy = true;

                // The command parameter is used as the quantity only when it is a boxed double;
                // any other value, including null, makes the quantity 1. For example 2.5 adds 2.5,
                // while a string parameter adds 1.
                var cant = obj as double?;

                var dlgArtLite = new ArticoleLiteDialog();
                var btn = await dlgArtLite.Show(Xamarin.Forms.Application.Current.MainPage.Navigation, true);
                if (btn == DialogButtonType.Positive)
                {
                    if (dlgArtLite.SelectedItem is WMArticolBaseInfo artLite)
                    {
                        // Only a positive button with a WMArticolBaseInfo selection adds anything;
                        // cancelling or another selection type leaves the voucher unchanged.
                        await UpdateItem(artLite.Cod, cant.HasValue ? (decimal)cant.Value : decimal.One, false);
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
        /// Lets the user choose the consumption type from every enum value, shown by its
        /// description.
        /// </summary>
        private async void ExecuteSelectTipConsumCommand(object obj)
        {
            try
            {
                IsBusy = true;

                List<TipConsumEnum> tists = Enum.GetValues(typeof(TipConsumEnum)).Cast<TipConsumEnum>().ToList();

                var tipConsumItems = tists.Select(tc =>
                {
                    // get the description attribute of the enum value
                    DescriptionAttribute attr = typeof(TipConsumEnum).GetField(tc.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;

                    // get the description string value, otherwise use the enum value name
                    string description = attr != null ? attr.Description : tc.ToString();

                    return new { Value = tc, Description = description };
                }).ToList();

                // The description list is built from tipConsumItems, which comes from tists in the
                // same order, so an index in tists points at the matching description.
                var items = tipConsumItems.Select(x => x.Description).ToList();

                // IndexOf returns -1 when the current value is not in the enum list, and the
                // picker then opens with nothing preselected.
                int selectedIndex = tists.IndexOf(TipConsum);

                // define DataTemplate
                var template = new DataTemplate(() =>
                {
                    var label = new Label { FontSize = 16 };

                    label.VerticalOptions = LayoutOptions.Center;
                    label.Margin = new Thickness(10, 5);

                    label.SetBinding(Label.TextProperty, ".");

                    return label;
                });

                var dlg = new BasePickerDialog(DialogIcon.Confirm, "Selectați Tipul de Consum", true, false)
                {
                    ItemsSource = items,
                    SelectedItem = selectedIndex < 0 ? null : items[selectedIndex],
                    ItemTemplate = template,
                };

                var btn = await dlg.Show(Xamarin.Forms.Application.Current.MainPage.Navigation, true);
                if (btn == DialogButtonType.Positive)
                {
                    if (dlg.SelectedItem != null)
                    {
                        string selectedDesc = dlg.SelectedItem as string;
                        // The picked description is mapped back to its enum value; if two values
                        // share a description, the first one in enum order wins.
                        var selectedValue = tipConsumItems.FirstOrDefault(x => x.Description == selectedDesc)?.Value;
                        if (selectedValue.HasValue)
                        {
                            TipConsum = selectedValue.Value;
                        }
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
        /// Changing the consumption type is only allowed while building a new voucher.
        /// </summary>
        private bool CanExecuteSelectTipConsumCommand(object arg)
        {
            return Writable;
        }

        private bool CanExecuteSelectGestiuneCommand(object arg)
        {
            return Writable;
        }

        /// <summary>
        /// Loads the current firm's warehouses and lets the user pick one. prod true keeps only
        /// warehouses whose types include production, and prod false keeps only the rest. An HTTP
        /// failure or a Success of false is thrown as an exception for the caller's catch block to
        /// handle. Returns null when the dialog is cancelled or nothing is selected.
        /// </summary>
        private async Task<WMGestiune> GetGestiune(string title, bool prod)
        {
            var resp = await _nomenclatoareService.Gestiuni(new GestiuniRequest
            {
                Cod = DataSource.Instance.CurrentWMFirma.Cod
            });

            if (!resp.IsSuccessStatusCode)
            {
                throw new Exception(resp.StatusMessage);
            }
            if (!resp.Data.Success)
            {
                throw new Exception(resp.Data.ErrorMessage);
            }

            var list = prod ?
                resp.Data.Gestiuni.Where(x => x.Tipuri.Contains(TipGestiune.Productie)).ToList() :
                resp.Data.Gestiuni.Where(x => !x.Tipuri.Contains(TipGestiune.Productie)).ToList();

           
            // Preselection always matches against the consumption warehouse symbol, even when
            // choosing a delivery warehouse; when no warehouse in the filtered list has that
            // symbol, the dialog opens with nothing selected.
            int? selectedGestiune = null;
            if (!string.IsNullOrWhiteSpace(SimbolGestiune))
            {
                selectedGestiune = list.Where(X => X.Simbol == SimbolGestiune).FirstOrDefault()?.Cod;                       
            }

            var dlg = new GestiuniDialog(list, selectedGestiune, title);

            var btn = await dlg.Show(Xamarin.Forms.Application.Current.MainPage.Navigation, true);

            if (btn == DialogButtonType.Positive && dlg.SelectedItem != null)
            {
                return dlg.SelectedItem as WMGestiune;
            }
            return null;
        }

        /// <summary>
        /// Picks the consumption warehouse from production warehouses only; a cancelled dialog
        /// leaves the previous choice in place.
        /// </summary>
        private async void ExecuteSelectGestiuneCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var gesLivrare = await GetGestiune("Gestiunea de consum", true);
                if (gesLivrare == null) return;

                // A warehouse without a symbol is rejected and the previous choice is kept,
                // because the symbol is what the save request carries as SimbolGestiuneConsum.
                if (string.IsNullOrWhiteSpace(gesLivrare.Simbol))
                {
                    await ErrorDialog.Show(Xamarin.Forms.Application.Current.MainPage.Navigation, "Atenție!",
                        "Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu", false, "Renunță", "Reîncearcă");
                    return;
                }

                SimbolGestiune = gesLivrare.Simbol;
                Gestiune = gesLivrare.Denumire;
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
        /// Opens the editor for one article group; the parameter must be a
        /// BonDeConsumGroupedItemViewModel, otherwise the cast throws and the exception handler
        /// reports it.
        /// </summary>
        private async void ExecuteSplitRecordCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var group = (BonDeConsumGroupedItemViewModel)obj;

                // The dialog gets new sub-line objects copied from the group, so edits made in the
                // dialog only reach the group when Save is pressed.
                var dlg = new BonDeConsumItemDialog(_nomenclatoareService, group.CodArticol, group.CodInternArticol, group.CodExternArticol, group.ArticleName, group.Um, group.Pret, group.TVA,
                    group.Select(x => new BonDeConsumItemViewModel
                    {
                        ArticolCmd = x.ArticolCmd,
                        Cantitate = x.Cantitate,
                        DataComanda = x.DataComanda,
                        GestiuneComanda = x.GestiuneComanda,
                        NumarComanda = x.NumarComanda,
                        SerieComanda = x.SerieComanda,
                        UMCmd = x.UMCmd,
                        SimbolGestiuneDeLivrare = x.SimbolGestiuneDeLivrare,
                        GestiuneDeLivrare = x.GestiuneDeLivrare,
                        CodLinieCmd = x.CodLinieCmd
                    }).ToArray());

                var btn = await dlg.Show(Xamarin.Forms.Application.Current.MainPage.Navigation, true);
                // Delete removes the whole article group and Save replaces all its sub-lines with
                // the dialog's list; any other button leaves the group as it was.
                switch (btn)
                {
                    case DialogButtonType.Delete:
                        {
                            this.Items.Remove(group);
                            break;
                        }
                    case DialogButtonType.Save:
                        {
                            group.Clear();
                            foreach (var item in dlg.Items)
                            {
                                group.Add(item);
                            }
                            break;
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
        /// Asks for confirmation and submits the voucher; only the Yes answer proceeds, and the
        /// other two buttons just close the question.
        /// </summary>
        private async void ExecuteOnMenuCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var menuResult = await QuestionDialog.Show(Xamarin.Forms.Application.Current.MainPage.Navigation, "Atenție",
                        "Generez bonul de consum în WinMentor?", false, "Da", "Nu", "Renunță");
                switch (menuResult)
                {
                    case DialogButtonType.Yes:
                        {
                            // Both checks stop the save before any request is built: a consumption
                            // warehouse symbol and at least one article group are required.
                            if (string.IsNullOrWhiteSpace(SimbolGestiune))
                            {
                                await ErrorDialog.Show(Xamarin.Forms.Application.Current.MainPage.Navigation,
                                    "Atenție!", "Gestiunea este obligatorie", false, "Renunță", "Reîncearcă");
                                return;
                            }

                            if (Items.Count == 0)
                            {
                                await ErrorDialog.Show(Xamarin.Forms.Application.Current.MainPage.Navigation,
                                    "Atenție!", "Bonul de consum trebuie să conțină cel puțin o linie", false, "Renunță", "Reîncearcă");
                                return;
                            }

                            List<SaveBonConsumItem> items = new List<SaveBonConsumItem>();

                            // Flattens groups into request lines, one per sub-line. For example, a
                            // group for article 100 with sub-lines of 2 from warehouse A and 3
                            // from warehouse B produces two items with the same IDArticol and UM,
                            // quantities 2 and 3 and their own warehouse symbols.
                            foreach (var group in Items)
                            {
                                foreach (var item in group)
                                {
                                    string articol = string.Empty;
                                    // With setting 0 or 1, the internal or external code is used
                                    // as it stands, so an article must have that code filled in
                                    // for the save to work.
                                    switch (_articleIdentifierType)
                                    {
                                        case 0: articol = group.CodInternArticol; break;
                                        case 1: articol = group.CodExternArticol; break;
                                        case 2:
                                        default:
                                            articol = group.CodArticol.ToString(); break;
                                    }
                                    // Each line is sent with Suplimentare set to true, and carries
                                    // the order line code only when the sub-line has one.
                                    items.Add(new SaveBonConsumItem
                                    {
                                        IDArticol = articol.ToString(),
                                        Cant = item.Cantitate,
                                        UM = group.Um,
                                        SimbolGestiune = item.SimbolGestiuneDeLivrare,
                                        CodLinieCmd = item.CodLinieCmd,
                                        Suplimentare = true
                                    });
                                }
                            }

                            // The document date and the month folder both come from the current
                            // time, not from the Data property shown on screen.
                            var req = new AddBonDeConsumRequest
                            {
                                Cod = DataSource.Instance.CurrentWMFirma.Cod,
                                CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                                Luna = Utils.GetWinMENTORDirectoryFromDate(DateTime.Now),
                                Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat,
                                DataDocument = DateTime.Now,
                                TipConsum = TipConsum,
                                SimbolGestiuneConsum = SimbolGestiune,
                                Items = items
                            };

                            var resp = await _service.AddBonDeConsum(req);
                            if (!resp.IsSuccessStatusCode)
                            {
                                throw new Exception(resp.StatusMessage);
                            }
                            // A failure message containing NEOPERAT is shown in a dialog instead
                            // of being thrown; in that case execution still reaches the page pop
                            // below, just as on success.
                            if (!resp.Data.Success)
                            { 
                                if (resp.Data.ErrorMessage.Contains("NEOPERAT"))
                                {
                                    await ErrorDialog.Show(Xamarin.Forms.Application.Current.MainPage.Navigation,
                                        "Atenție!", resp.Data.ErrorMessage, false, "Renunță", "Reîncearcă");                                    
                                }
                                else
                                {
                                    throw new Exception(resp.Data.ErrorMessage);
                                }
                            }
                            // Closes the voucher page after a successful submit.
                            await App.HomeCoordinator.NavigationExtra.Navigation.PopAsync();
                            break;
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
        /// Handles a scan: resolves the barcode to an article for the current firm and adds the
        /// scanned quantity through UpdateItem.
        /// </summary>
        private async void ExecuteBarcodeScannedCommand(object obj)
        {
            try
            {
                IsBusy = true;

                // The parameter must be a BarcodeScannedArgs; any other type makes the cast throw
                // into the catch block.
                var args = (RenteRio.XamarinForms.BarCodeReader.BarcodeScannedArgs)obj;

                // Barcode read
                var respBC = await _nomenclatoareService.InfoCodBareArticol(new InfoCodBareArticolRequest
                {
                    CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                    BarCode = args.Barcode
                });

                // The three failure cases each end in a dialog: HTTP error, service error and
                // unknown barcode. Only a found article reaches UpdateItem.
                if (!respBC.IsSuccessStatusCode)
                {
                    await ErrorDialog.Show(Xamarin.Forms.Application.Current.MainPage.Navigation, "Eroare citire cod EAN", respBC.StatusMessage, false, "Renunță", "Reîncearcă");
                }
                else if (!respBC.Data.Success)
                {
                    await ErrorDialog.Show(Xamarin.Forms.Application.Current.MainPage.Navigation, "Eroare citire cod EAN", respBC.Data.ErrorMessage, false, "Renunță", "Reîncearcă");
                }
                else if (respBC.Data.Data == null)
                {
                    await InformationDialog.Show(Xamarin.Forms.Application.Current.MainPage.Navigation,
                        "Atenție!", $"Articolul {args.Barcode} nu a fost găsit", "Bine");
                }
                else
                {
                    var info = respBC.Data.Data;
                    // The scanned quantity is converted to decimal and added to any existing
                    // matching line rather than replacing it.
                    await UpdateItem(info.CodArticol, (decimal)args.Quantity, false);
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
        /// Adds a quantity of an article to a new voucher, or on a read-only voucher scrolls to
        /// that article. On a writable voucher, the article lookup must return exactly one match;
        /// zero or several matches only show a dialog. After that the user picks a delivery
        /// warehouse on every call, and cancelling that choice adds nothing.
        /// </summary>
        public async Task UpdateItem(int codArticol, decimal quantity, bool overrideQuantity)
        {
            if (Writable)
            {
                // The article is looked up by its numeric code alone, with the three text filters
                // passed empty.
                var respInfo = await MobileRestApi.Instance.InfoArticole(new InfoArticoleRequest(DataSource.Instance.CurrentWMFirma.Cod, DataSource.Instance.CurrentSubunitate.Cod,
                    string.Empty, string.Empty, string.Empty, codArticol));
                if (!respInfo.Success)
                {
                    await ErrorDialog.Show(Xamarin.Forms.Application.Current.MainPage.Navigation,
                        "Eroare citire informații articol", respInfo.ErrorMessage, false, "Renunță", "Reîncearcă");
                }
                else if (respInfo.Items == null || respInfo.Items.Count() == 0)
                {
                    await InformationDialog.Show(Xamarin.Forms.Application.Current.MainPage.Navigation, "Atenție!", $"Articolul  nu a fost găsit", "Bine");
                }
                else if (respInfo.Items.Count() > 1)
                {
                    await InformationDialog.Show(Xamarin.Forms.Application.Current.MainPage.Navigation, "Atenție!", $"Articolul a fost găsit de {respInfo.Items.Count()} ori", "Bine");
                }
                else
                {
                    var art = respInfo.Items.First();

                    var gesLivrare = await GetGestiune("Gestiunea de livrare", false);
                    if (gesLivrare == null) return;

                    // An existing group is found by article code only, unlike the constructor's
                    // key, which also compares UM, price and VAT.
                    var group = Items.Where(x => x.CodArticol == codArticol).FirstOrDefault();
                    if (group == null)
                    {
                        // A new group takes its price from the article's default VAT-inclusive
                        // sale price, or 0 when the article has none.
                        group = new BonDeConsumGroupedItemViewModel(new List<BonDeConsumItemViewModel>())
                        {
                            ArticleName = art.Articol.Denumire,
                            Um = art.Articol.UM,
                            CodArticol = codArticol,
                            CodExternArticol = art.Articol.CodExtern,
                            CodInternArticol = art.Articol.CodIntern,
                            Pret = art.Articol.PretImplicitCuTVA?.PretVanzare ?? Decimal.Zero,
                            TVA = art.Articol.TVA,
                            ShowValues = SecurityBLL.CurrentUser?.Can(Permission.ShowArticlePriceForBonuriConsum) ?? false
                        };
                        Items.Add(group);
                    }

                    // A sub-line is reused only when it has the same delivery warehouse and no
                    // order date. Lines tied to an order are never merged into, so a matching
                    // plain line is added next to them.
                    var styleItem = group.Where(x => x.SimbolGestiuneDeLivrare == gesLivrare.Simbol && !x.DataComanda.HasValue).FirstOrDefault();
                    if (styleItem == null)
                    {
                        styleItem = new BonDeConsumItemViewModel
                        {
                            Cantitate = quantity,
                            SimbolGestiuneDeLivrare = gesLivrare.Simbol,
                            GestiuneDeLivrare = gesLivrare.Denumire
                        };
                        group.Add(styleItem);
                    }
                    else
                    {
                        // overrideQuantity picks between adding and replacing. For example, an
                        // existing line of 2 and a quantity of 3 gives 5 when adding and 3 when
                        // overriding.
                        if (!overrideQuantity)
                            styleItem.Cantitate += quantity;
                        else
                            styleItem.Cantitate = quantity;
                    }
                }
            }
            else
            {
                // In read-only mode nothing is changed; the list scrolls to the article's group,
                // or an information dialog says the article is not on the voucher.
                var styleItem = Items.Where(x => x.CodArticol == codArticol).FirstOrDefault();
                if (styleItem != null)
                {
                    // View is used without a null check, so the page must assign it before a scan
                    // or search runs on a read-only voucher. The scroll targets the group's first
                    // sub-line within that group.
                    View.CollectionView.ScrollTo(styleItem.FirstOrDefault(), styleItem, ScrollToPosition.Start, false);
                }
                else
                {
                    await InformationDialog.Show(Xamarin.Forms.Application.Current.MainPage.Navigation, "Atenție!",
                        $"Articolul nu există pe bonul de consum!", "Bine");
                }
            }
        }

        /// <summary>
        /// Shows order details for a tapped sub-line. The parameter must be the sub-line's Guid,
        /// and the group holding it is found by searching every group.
        /// </summary>
        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                IsBusy = true;

                Guid id = (Guid)obj;

                var group = Items.Where(x => x.ContainsBonDeConsumItemViewModel(id)).FirstOrDefault();
                if (group == null) return;

                var item = group.GetBonDeConsumItemViewModel(id);
                if (item == null) return;

                // Sub-lines without an order date have no order data to show, so the tap is
                // ignored for them.
                if (!item.DataComanda.HasValue)
                    return;

                // The info page is bound directly to the sub-line's view model, so it shows the
                // order fields copied in the constructor.
                var dlg = new InfoBonDeConsumCmd { BindingContext = item };

                await dlg.Show(Xamarin.Forms.Application.Current.MainPage.Navigation);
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
        /// Disabling ScanEnabled after the base dispose stops further barcode input from reaching a
        /// disposed view model.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            this.ScanEnabled = false;
        }
        #endregion Methods

    }
}
