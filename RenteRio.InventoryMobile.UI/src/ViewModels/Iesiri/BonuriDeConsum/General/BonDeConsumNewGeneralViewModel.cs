/*
 * Builds the lines of a new outgoing document and submits them through
 * IOutgoingService.AddBonDeConsum. Lines come from a barcode scan or an article search, and both
 * paths end in UpdateItem. UpdateItem looks the article up through MobileRestApi and either adds a
 * new line or adds to the quantity of the line that already has the same CodArticol. Store choices
 * go through GetGestiune, which loads the current firm's list and skips the dialog when only one
 * store exists. The Items collection is shared by all commands, and its changes keep RecordsNumber
 * current, while each command raises IsBusy for its whole run.
 */
namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.General
{
    using RenteRio.Essentials.Commands;
    using RenteRio.Essentials.MVVM.Base;
    using RenteRio.Mobitools.ApiClient.Abstractions;
    using RenteRio.Mobitools.Services.Abstractions;
    using RenteRio.Mobitools.Services.Abstractions.Authentication;
    using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
    using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
    using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres;
    using RenteRio.WinMENTOR.Sdk;
    using RenteRio.WinMENTOR.Sdk.Common;
    using RenteRio.WinMENTOR.Sdk.Entities.Firma;
    using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
    using RenteRio.WinMENTOR.Sdk.Models.Iesiri.BonuriDeConsum;
    using RenteRio.XamarinForms;
    using static RenteRio.XamarinForms.BarCodeReader;
    using RenteRio.XamarinForms.UI;
    using RenteRio.XamarinForms.UI.Interfaces;
    using RenteRio.InventoryMobile.Core.DataManager;
    using RenteRio.InventoryMobile.Core.RestAPI;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Xamarin.Forms;

    public class BonDeConsumNewGeneralViewModel : BaseViewModel, IHasCollectionViewModel
    {
        /// <summary>
        /// Starts at 1 and is overwritten in the constructor by the value the caller supplies.
        /// </summary>
        private double _defaultScanQuantity = 1;
        private bool _scanEnabled;
        private bool _scanning;
        private TipConsumEnum _tipConsum = TipConsumEnum.Intern;
        /// <summary>
        /// Display text for the consumption store; it holds "..." until a store is picked, and only
        /// SimbolGestiune is checked before submitting.
        /// </summary>
        private string _gestiune = "...";
        private string _simbolGestiune;
        /// <summary>
        /// Display text for the default delivery store; it shows "..." whenever no default symbol
        /// is set, and the SimbolGestiuneDeLivrareImplicita setter restores it.
        /// </summary>
        private string _gestiuneDeLivrareImplicita = "...";
        private string _simbolGestiuneDeLivrareImplicita;
        private string _UserName;
        private string _RecordsNumber;
        private IOutgoingService _service;
        private INomenclatoareService _nomenclatoareService;
        private Core.Services.IInternalService _internalService;
        /// <summary>
        /// Chooses which code identifies each line on submit: 0 uses CodInternArticol, 1 uses
        /// CodExternArticol, and 2 or any other value uses the numeric CodArticol as text.
        /// </summary>
        private int _articleIdentifierType;

        /// <summary>
        /// The command parameter must be the int CodArticol of a line, because the handler casts it
        /// directly.
        /// </summary>
        public ICommand OnItemSelectedCommand { get; private set; }

        /// <summary>
        /// Takes the same int CodArticol parameter as OnItemSelectedCommand; any other type fails
        /// the cast and goes to App.ExceptionHandler.
        /// </summary>
        public ICommand OnDeleteItemCommand { get; private set; }

        public ICommand OnMenuCommand { get; private set; }

        public ICommand SelectGestiuneCommand { get; private set; }

        public ICommand SelectGestiuneDeLivrareImplicitaCommand { get; private set; }

        public ICommand SelectTipConsumCommand { get; private set; }

        /// <summary>
        /// An optional double parameter becomes the quantity to add; a missing or non-double
        /// parameter means 1.
        /// </summary>
        public ICommand OnArticleSearchCommand { get; set; }

        /// <summary>
        /// The parameter must be a BarcodeScannedArgs carrying the barcode and the quantity to add.
        /// </summary>
        public ICommand BarcodeScannedCommand { get; set; }

        public bool ScanEnabled
        {
            get
            {
                return this._scanEnabled;
            }
            set
            {
                this.SetObservedProperty(ref _scanEnabled, value);
            }
        }

        /// <summary>
        /// Set once from the constructor argument and raises change notification like the other
        /// properties.
        /// </summary>
        public double DefaultScanQuantity
        {
            get
            {
                return this._defaultScanQuantity;
            }
            set
            {
                this.SetObservedProperty(ref _defaultScanQuantity, value);
            }
        }

        public bool Scanning
        {
            get
            {
                return this._scanning;
            }
            set
            {
                this.SetObservedProperty(ref _scanning, value);
            }
        }

        /// <summary>
        /// Sent as TipConsum in the submit request; it changes only through the picker in
        /// ExecuteSelectTipConsumCommand.
        /// </summary>
        public TipConsumEnum TipConsum
        {
            get
            {
                return this._tipConsum;
            }

            set
            {
                this.SetObservedProperty(ref _tipConsum, value);
            }
        }

        public string Gestiune
        {
            get
            {
                return this._gestiune;
            }
            set
            {
                this.SetObservedProperty(ref _gestiune, value);
            }
        }

        public string SimbolGestiune
        {
            get
            {
                return this._simbolGestiune;
            }
            set
            {
                this.SetObservedProperty(ref _simbolGestiune, value);
            }
        }

        public string GestiuneDeLivrareImplicita
        {
            get
            {
                return this._gestiuneDeLivrareImplicita;
            }
            set
            {
                this.SetObservedProperty(ref _gestiuneDeLivrareImplicita, value);
            }
        }

        /// <summary>
        /// The symbol is what new lines inherit as their delivery store; the display name is kept
        /// in GestiuneDeLivrareImplicita.
        /// </summary>
        public string SimbolGestiuneDeLivrareImplicita
        {
            get
            {
                return this._simbolGestiuneDeLivrareImplicita;
            }
            set
            {
                this.SetObservedProperty(ref _simbolGestiuneDeLivrareImplicita, value);
                // Clearing the symbol also resets the display name to "...", but setting a symbol
                // leaves the name alone, so callers assign the name after the symbol.
                if (string.IsNullOrWhiteSpace(value))
                {
                    this.GestiuneDeLivrareImplicita = "...";
                }
            }
        }

        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                this.SetObservedProperty(ref _UserName, value);
            }
        }

        public string RecordsNumber
        {
            get
            {
                return this._RecordsNumber;
            }
            set
            {
                this.SetObservedProperty(ref _RecordsNumber, value);
            }
        }

        /// <summary>
        /// The CollectionChanged handler is attached in the constructor only to the instance
        /// created with the field, so a collection assigned through this setter would not refresh
        /// RecordsNumber.
        /// </summary>
        public ObservableCollection<BonDeConsumItemGeneralViewModel> Items
        {
            get
            {
                return this._items;
            }
            private set
            {
                this._items = value;
                this.OnPropertyChanged(nameof(this.Items));
            }
        }

        /// <summary>
        /// Initialised at declaration so the constructor can subscribe to its CollectionChanged
        /// event.
        /// </summary>
        private ObservableCollection<BonDeConsumItemGeneralViewModel> _items = new ObservableCollection<BonDeConsumItemGeneralViewModel>();

        public IHasCollectionView View { get; set; }


        /// <summary>
        /// The identifier type picks the code sent per line on submit, and the scan quantity seeds
        /// DefaultScanQuantity.
        /// </summary>
        public BonDeConsumNewGeneralViewModel(IOutgoingService service,
                                              Core.Services.IInternalService internalService,
                                              INomenclatoareService nomenclatoareService,
                                              int articleIdentifierType,
                                              double defaultScanQuantity)
        {
            this._service = service;
            this._nomenclatoareService = nomenclatoareService;
            this._internalService = internalService;
            this._articleIdentifierType = articleIdentifierType;
            this.DefaultScanQuantity = defaultScanQuantity;

            TipConsum = TipConsumEnum.Intern;
            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
            OnDeleteItemCommand = new BaseCommand(ExecuteOnDeleteItemCommand);
            OnMenuCommand = new BaseCommand(ExecuteOnMenuCommand);
            BarcodeScannedCommand = new BaseCommand(ExecuteBarcodeScannedCommand);
            SelectGestiuneCommand = new BaseCommand(ExecuteSelectGestiuneCommand);
            SelectGestiuneDeLivrareImplicitaCommand = new BaseCommand(ExecuteSelectGestiuneDeLivrareImplicitaCommand);
            SelectTipConsumCommand = new BaseCommand(ExecuteSelectTipConsumCommand);
            OnArticleSearchCommand = new BaseCommand(ExecuteOnArticleSearchCommand);
            // Subscribing before RefreshRecordNumbers makes every later add or remove update the
            // counter; right after construction it reads "0 records".
            Items.CollectionChanged += this.Items_CollectionChanged;

            // Stays null when there is no current user or the user has no User object.
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
            RefreshRecordNumbers();
            ScanEnabled = true;
        }

        /// <summary>
        /// Lets the user pick the default delivery store that new lines inherit; existing lines
        /// keep their own store.
        /// </summary>
        private async void ExecuteSelectGestiuneDeLivrareImplicitaCommand(object obj)
        {
            try
            {
                this.IsBusy = true;

                // Passing the current symbol lets the dialog preselect the store already chosen.
                var g = await GetGestiune("Gestiunea de livrare implicită", SimbolGestiuneDeLivrareImplicita);
                if (g == null)
                {
                    // A null result means the dialog was cancelled or nothing was selected, so the
                    // previous choice stays.
                    return;
                }
                else if (string.IsNullOrWhiteSpace(g.Simbol))
                {
                    // A store without a symbol is rejected because lines and the request identify
                    // stores only by symbol; the previous choice is kept.
                    await ErrorDialog.Show(App.Current.MainPage.Navigation, "Atenție!", "Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu", false, "Renunță", "Reîncearcă");
                    return;
                }

                // The symbol is set before the name because the symbol setter may reset the name.
                SimbolGestiuneDeLivrareImplicita = g.Simbol;
                GestiuneDeLivrareImplicita = g.Denumire;
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Removes a line only after the user answers Yes; any other answer leaves Items unchanged.
        /// </summary>
        private async void ExecuteOnDeleteItemCommand(object obj)
        {
            try
            {
                var q = await QuestionDialog.Show(App.Current.MainPage.Navigation, "Atenție!", "Șterg linia selectată?", false, "Da", "Nu", "Renunță");
                if (q != DialogButtonType.Yes)
                {
                    return;
                }

                int id = (int)obj;
                // UpdateItem merges repeats into one line per CodArticol, so the first match is
                // the only one; removing it fires CollectionChanged and updates RecordsNumber.
                var item = this.Items.Where(x => x.CodArticol == id).FirstOrDefault();
                if (item != null)
                {
                    this.Items.Remove(item);
                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.RefreshRecordNumbers();
        }

        /// <summary>
        /// Example: with three lines in Items the text becomes "3 records".
        /// </summary>
        private void RefreshRecordNumbers()
        {
            this.RecordsNumber = $"{this.Items.Count()} records";
        }

        private async void ExecuteOnArticleSearchCommand(object obj)
        {
            try
            {
                this.IsBusy = true;
                // A non-double parameter gives null here, and the line then gets quantity 1; a
                // parameter of 2.5 gives 2.5.
                var cant = obj as double?;

                var dlgArtLite = new Dialogs.ArticoleLiteDialog();
                var btn = await dlgArtLite.Show(App.Current.MainPage.Navigation, true);
                // Only the left button with a selected WMArticolBaseInfo adds anything; any other
                // result or item type does nothing.
                if (btn == DialogButtonType.Left)
                {
                    var item = dlgArtLite.SelectedItem as WMArticolBaseInfo;
                    if (item != null)
                    {
                        // The quantity is added to an existing line for the same article rather
                        // than replacing it.
                        await this.UpdateItem(item.Cod, cant != null ? (decimal)cant.Value : 1, false);
                    }
                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Shows a picker of all TipConsumEnum values by their display text and stores the chosen
        /// value in TipConsum.
        /// </summary>
        private async void ExecuteSelectTipConsumCommand(object obj)
        {
            try
            {
                this.IsBusy = true;

                var values = ((TipConsumEnum[])Enum.GetValues(typeof(TipConsumEnum))).ToList();
                var tipConsumItems = values
                    .Select(tc =>
                    {
                        // Uses each value's DescriptionAttribute text and falls back to the enum
                        // member name when the attribute is missing.
                        var attr = typeof(TipConsumEnum).GetField(tc.ToString())
                                                    .GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false)
                                                    .FirstOrDefault() as DescriptionAttribute;
                        string desc = attr != null ? attr.Description : tc.ToString();
                        return new ValueDescription<TipConsumEnum, string>(tc, desc);
                    }).ToList();
                var strItems = tipConsumItems.Select(x => x.Description).ToList();

                // Yields -1 only if TipConsum is not a defined enum value, and then nothing is
                // preselected.
                var index = values.IndexOf(this.TipConsum);

                DataTemplate itemTemplate = new DataTemplate(() =>
                {
                    var lb = new Label()
                    {
                        FontSize = 16,
                        VerticalOptions = LayoutOptions.Center,
                        Margin = new Thickness(10, 5),
                    };
                    // The "." path binds each label to the string item itself, because the
                    // picker's ItemsSource holds plain description strings.
                    lb.SetBinding(Label.TextProperty, ".", BindingMode.Default);
                    return lb;
                });

                var dlg = new RenteRio.XamarinForms.BasePickerDialog(DialogIcon.Question, "Selectați Tipul de Consum", true, false)
                {
                    ItemsSource = strItems,
                    SelectedItem = index >= 0 ? strItems[index] : null,
                    ItemTemplate = itemTemplate,
                };
                var btn = await dlg.Show(App.Current.MainPage.Navigation, true);
                if (btn == DialogButtonType.Left && dlg.SelectedItem != null)
                {
                    var selectedDesc = dlg.SelectedItem as string;
                    // The chosen text is mapped back to the enum by description, so if two values
                    // share one description the first of them wins.
                    var item = tipConsumItems.Where(x => x.Description == selectedDesc).FirstOrDefault();
                    if (item != null)
                    {
                        this.TipConsum = item.Value;
                    }
                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Returns the store the user picked for the current firm, or null when the user cancels;
        /// service failures are thrown and left for the caller's handler.
        /// </summary>
        private async Task<WMGestiune> GetGestiune(string title, string simbolGestiune)
        {
            var result = await this._nomenclatoareService.Gestiuni(DataSource.Instance.CurrentWMFirma.Cod);
            // An HTTP failure or a response with Success false becomes an exception carrying the
            // service message.
            if (!result.IsSuccessStatusCode)
            {
                throw new Exception(result.StatusMessage);
            }
            else if (!result.Data.Success)
            {
                throw new Exception(result.Data.ErrorMessage);
            }

            var gestiuni = result.Data.Gestiuni.ToList();
            int? index = null;
            if (!string.IsNullOrWhiteSpace(simbolGestiune))
            {
                // This index is the Cod of the store whose symbol matches, not its position in the
                // list, and it is null when no symbol is given or none matches.
                index = gestiuni.Where(X => X.Simbol == simbolGestiune).FirstOrDefault()?.Cod;
            }

            // With exactly one store it is returned without showing a dialog, so the title and
            // preselection are not used; with none, the dialog opens on an empty list.
            if (gestiuni.Count == 1)
            {
                return gestiuni[0];
            }
            else
            {
                var dlg = new Dialogs.GestiuniDialog(gestiuni, index, title);
                var r = await dlg.Show(App.Current.MainPage.Navigation, true);
                if (r == DialogButtonType.Left && dlg.SelectedItem != null)
                {
                    // The as cast yields null if the selected item is not a WMGestiune.
                    return dlg.SelectedItem as WMGestiune;
                }
            }

            return null;
        }

        /// <summary>
        /// Same flow as the default-delivery selection, but it sets the consumption store, which
        /// submission requires.
        /// </summary>
        private async void ExecuteSelectGestiuneCommand(object obj)
        {
            try
            {
                this.IsBusy = true;

                var g = await GetGestiune("Gestiunea de consum", SimbolGestiune);
                if (g == null)
                {
                    return;
                }
                else if (string.IsNullOrWhiteSpace(g.Simbol))
                {
                    await ErrorDialog.Show(App.Current.MainPage.Navigation, "Atenție!", "Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu", false, "Renunță", "Reîncearcă");
                    return;
                }

                SimbolGestiune = g.Simbol;
                Gestiune = g.Denumire;
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// After the user answers Yes, checks that a consumption store is set and that Items has at
        /// least one line, then builds and sends the request and closes the page.
        /// </summary>
        private async void ExecuteOnMenuCommand(object obj)
        {
            try
            {
                this.IsBusy = true;
                var q = await QuestionDialog.Show(App.Current.MainPage.Navigation, "Atenție", "Generez bonul de consum în WinMentor?", false, "Da", "Nu", "Renunță");
                if (q == DialogButtonType.Yes)
                {
                    // Each failed check shows an error and returns without sending anything, so
                    // the page stays open.
                    if (string.IsNullOrWhiteSpace(SimbolGestiune))
                    {
                        await ErrorDialog.Show(App.Current.MainPage.Navigation, "Atenție!", "Gestiunea este obligatorie", false, "Renunță", "Reîncearcă");
                        return;
                    }
                    else if (Items.Count == 0)
                    {
                        await ErrorDialog.Show(App.Current.MainPage.Navigation, "Atenție!", "Bonul de consum trebuie să conțină cel puțin o linie", false, "Renunță", "Reîncearcă");
                        return;
                    }

                    var items = new List<SaveBonConsumItem>();
                    foreach (var item in Items)
                    {
                        var s = string.Empty;
                        // Example: with type 1, a line with CodExternArticol "X7" sends "X7"; with
                        // type 2 or, say, 5, a line with CodArticol 42 sends "42".
                        switch (this._articleIdentifierType)
                        {
                            case 0:
                                s = item.CodInternArticol;
                                break;
                            case 1:
                                s = item.CodExternArticol;
                                break;
                            case 2:
                            default:
                                s = item.CodArticol.ToString();
                                break;

                        }

                        // Each line carries its own delivery store symbol, which can differ from
                        // the document's consumption store; CodLinieCmd is sent as null and
                        // Suplimentare as true on every line.
                        items.Add(new SaveBonConsumItem()
                        {
                            IDArticol = s.ToString(),
                            Cant = item.Cantitate,
                            UM = item.Um,
                            SimbolGestiune = item.SimbolGestiuneDeLivrare,
                            CodLinieCmd = null,
                            Suplimentare = true,
                        });
                    }

                    // Firm, subunit and the firm's short name come from DataSource.Instance, and
                    // the month field is derived from the current date by
                    // Utils.GetWinMENTORDirectoryFromDate.
                    var request = new AddBonDeConsumRequest()
                    {
                        Cod = DataSource.Instance.CurrentWMFirma.Cod,
                        CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                        Luna = Utils.GetWinMENTORDirectoryFromDate(DateTime.Now),
                        Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat,
                        DataDocument = DateTime.Now,
                        TipConsum = TipConsum,
                        SimbolGestiuneConsum = SimbolGestiune,
                        Items = items,
                    };
                    var result = await this._service.AddBonDeConsum(request);
                    // An HTTP failure or any other error throws, so App.ExceptionHandler runs and
                    // the page stays open.
                    if (!result.IsSuccessStatusCode)
                    {
                        throw new Exception(result.StatusMessage);
                    }
                    else if (!result.Data.Success)
                    {
                        // An error message containing "NEOPERAT" is only shown in a dialog, and
                        // execution then reaches PopAsync, so the page still closes; a null
                        // ErrorMessage makes Contains throw, and the handler catches it.
                        if (result.Data.ErrorMessage.Contains("NEOPERAT"))
                        {
                            await ErrorDialog.Show(App.Current.MainPage.Navigation, "Atenție!", result.Data.ErrorMessage, false, "Renunță", "Reîncearcă");
                        }
                        else
                        {
                            throw new Exception(result.Data.ErrorMessage);
                        }
                    }

                    // Reached after a successful save and after the "NEOPERAT" dialog; it returns
                    // to the previous page.
                    await App.HomeCoordinator.NavigationExtra.Navigation.PopAsync();
                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Resolves the scanned barcode to an article code and then adds it through UpdateItem with
        /// the quantity from the scan arguments.
        /// </summary>
        private async void ExecuteBarcodeScannedCommand(object obj)
        {
            try
            {
                this.IsBusy = true;
                var args = (BarcodeScannedArgs)obj;

                // Unlike GetGestiune, failures of this lookup are shown as dialogs and the method
                // returns, so nothing reaches the exception handler.
                var result = await this._nomenclatoareService.InfoCodBareArticol(DataSource.Instance.CurrentWMFirma.Cod, args.Barcode);
                if (!result.IsSuccessStatusCode)
                {
                    await ErrorDialog.Show(App.Current.MainPage.Navigation, "Eroare citire cod EAN", result.StatusMessage, false, "Renunță", "Reîncearcă");
                    return;
                }
                else if (!result.Data.Success)
                {
                    await ErrorDialog.Show(App.Current.MainPage.Navigation, "Eroare citire cod EAN", result.Data.ErrorMessage, false, "Renunță", "Reîncearcă");
                    return;
                }
                else if (result.Data.Data == null)
                {
                    await InformationDialog.Show(App.Current.MainPage.Navigation, "Atenție!", $"Articolul {args.Barcode} nu a fost găsit", "Bine");
                    return;
                }

                var item = result.Data.Data;
                // Example: scanning the same barcode twice with quantity 1 leaves one line with
                // Cantitate 2.
                await this.UpdateItem(item.CodArticol, (decimal)args.Quantity, false);
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Public, so other code can add articles the same way; it catches nothing itself, so its
        /// exceptions, including those thrown by GetGestiune, go to the caller's handler.
        /// </summary>
        public async Task UpdateItem(int codArticol, decimal quantity, bool overrideQuantity)
        {
            // Looks the article up only by code, firm and subunit; the client, store and text
            // filters are left empty.
            var resultRest = await MobileRestApi.Instance.InfoArticole(new InfoArticleParam()
            {
                CodArticol = codArticol,
                CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                CodClient = null,
                CodGestiune = null,
                Denumire = string.Empty,
                CodExtern = string.Empty,
                CodIntern = string.Empty,
            });
            if (!resultRest.Success)
            {
                await ErrorDialog.Show(App.Current.MainPage.Navigation, "Eroare citire informații articol", resultRest.ErrorMessage, false, "Renunță", "Reîncearcă");
            }
            else if (resultRest.InfoArticole == null || resultRest.InfoArticole.Count() == 0)
            {
                await InformationDialog.Show(App.Current.MainPage.Navigation, "Atenție!", $"Articolul  nu a fost găsit", "Bine");
            }
            else if (resultRest.InfoArticole.Count() > 1)
            {
                await InformationDialog.Show(App.Current.MainPage.Navigation, "Atenție!", $"Articolul a fost găsit de {resultRest.InfoArticole.Count()} ori", "Bine");
            }
            else
            {
                var art = resultRest.InfoArticole.First();
                // Looking for an existing line by CodArticol keeps a single line per article.
                var item = this.Items.Where(x => x.CodArticol == codArticol).FirstOrDefault();
                if (item == null)
                {
                    var simbol = SimbolGestiuneDeLivrareImplicita;
                    var gestiuneInfo = GestiuneDeLivrareImplicita;
                    // New lines inherit the default delivery store; when no default symbol is set
                    // the user must pick one, and cancelling or choosing a store without a symbol
                    // adds no line.
                    if (string.IsNullOrWhiteSpace(simbol))
                    {
                        // The store chosen here applies only to this line; it does not become the
                        // default.
                        var g = await GetGestiune("Gestiunea de livrare", null);
                        if (g == null)
                        {
                            return;
                        }
                        else if (string.IsNullOrWhiteSpace(g.Simbol))
                        {
                            await ErrorDialog.Show(App.Current.MainPage.Navigation, "Atenție!", "Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu", false, "Renunță", "Reîncearcă");
                            return;
                        }
                        simbol = g.Simbol;
                        gestiuneInfo = g.Denumire;
                    }

                    item = new BonDeConsumItemGeneralViewModel()
                    {
                        ArticleName = art.Articol.Denumire,
                        Um = art.Articol.UM,
                        CodArticol = codArticol,
                        CodExternArticol = art.Articol.CodExtern,
                        CodInternArticol = art.Articol.CodIntern,
                        Pret = art.Articol.PretImplicitCuTVA?.PretVanzare ?? 0,
                        TVA = art.Articol.TVA,
                        ShowValues = App.AuthenticationService.CurrentUser?.Can(Permission.BonConsumShowValues) ?? false,
                        Cantitate = quantity,
                        SimbolGestiuneDeLivrare = simbol,
                        GestiuneDeLivrare = gestiuneInfo,
                    };
                    // Adding to Items fires CollectionChanged, which updates RecordsNumber.
                    this.Items.Add(item);
                }
                else
                {
                    if (!overrideQuantity)
                    {
                        item.Cantitate += quantity;
                    }
                    else
                    {
                        item.Cantitate += quantity;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the edit dialog for a line, prefilled with its name, quantity and delivery store.
        /// </summary>
        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                this.IsBusy = true;

                int id = (int)obj;
                // Reads the backing field, which is the same collection as Items.
                var item = this._items.Where(x => x.CodArticol == id).FirstOrDefault();
                if (item == null)
                {
                    return;
                }

                Dialogs.BonDeConsumEditGeneralItemDialog dlg = new Dialogs.BonDeConsumEditGeneralItemDialog(this._nomenclatoareService,
                    item.ArticleName, item.Cantitate,
                    item.GestiuneDeLivrare, item.SimbolGestiuneDeLivrare);
                var r = await dlg.Show(App.Current.MainPage.Navigation, true);
                // Only OK applies the edits, and quantity and delivery store are then replaced
                // together; any other button leaves the line unchanged.
                if (r == DialogButtonType.OK)
                {
                    item.SimbolGestiuneDeLivrare = dlg.SimbolGestiuneLivrare;
                    item.GestiuneDeLivrare = dlg.GestiuneLivrare;
                    item.Cantitate = dlg.Quantity;
                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Turns scanning off after the base dispose.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            ScanEnabled = false;
        }
    }
}
