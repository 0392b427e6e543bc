/*
 * Runs the screen for one reception document: the constructor copies the contract's lines into
 * ReceptionItemViewModel rows. Barcode scans, article searches and row edits all resolve an
 * article through GetInfoArticol, which looks it up on the server. ShowReceptionEditItem then
 * either adds the quantity straight to the row or opens ReceptionItemPage modally, and the saved
 * result comes back through the "ReceptionEditItemSaved" message to overwrite that row. Sending
 * posts every row as partial reception lines, and both sending and closing end by publishing
 * "ReceptionClose". The two message subscriptions made in the constructor are removed only in
 * OnDispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using static RenteRio.XamarinForms.BarCodeReader;
using RenteRio.InventoryMobile.UI.Views.Receptions;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.Core.Services.Responses.Receptions;
using RenteRio.XamarinForms;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres;
using RenteRio.InventoryMobile.Core.Services.Requests.Receptions;
using RenteRio.Http;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Navigations;


namespace RenteRio.InventoryMobile.UI.ViewModels.Receptions
{
    internal class ReceptionViewModel : BaseViewModel
    {
        IIncomingService _receptionsService = null;
        ReceptionContract _reception;
        /// <summary>
        /// Stock symbol given to the constructor. It is stamped on every line sent in
        /// ExecuteSendToWinMENTORCommand.
        /// </summary>
        private string _SimbolGestiune;
        private ReceptionItemViewModel _currentReceptionItemViewModel;
        /// <summary>
        /// Starts at 1, but the constructor always overwrites it with the value it is given.
        /// </summary>
        private double _defaultScanQuantity = 1;
        private bool _scanEnabled;
        private bool _scanning;


        /// <summary>
        /// One row per contract line, in contract order. The lookups by CodIntr1 require exactly
        /// one row per code and throw otherwise.
        /// </summary>
        public List<ReceptionItemViewModel> Items { get; } = new List<ReceptionItemViewModel>();

        #region Commands
        public ICommand SendToWinMENTORCommand { get; private set; }
        public ICommand MenuCommand { get; private set; }
        public ICommand OnSearchCommand { get; set; }
        public ICommand BarcodeScannedCommand { get; set; }
        public ICommand CloseCommand { get; set; }

        #endregion


        public double DefaultScanQuantity
        {
            get => _defaultScanQuantity;
            set => SetObservedProperty(ref _defaultScanQuantity, value);
        }


        public bool ScanEnabled
        {
            get => _scanEnabled;
            set => SetObservedProperty(ref _scanEnabled, value);
        }


        public bool Scanning
        {
            get => _scanning;
            set => SetObservedProperty(ref _scanning, value);
        }


        /// <summary>
        /// Asks the current user for the permission on every read; nothing is cached.
        /// </summary>
        public bool AllowQuantitySpecification => App.AuthenticationService.CurrentUser.Can(Permission.CanScanningCodeBarsForReceptions);


        public ReceptionViewModel(IIncomingService receptionsService, ReceptionContract reception, string simbolGestiune, double defaultScanQuantity) : base()
        {
            _reception = reception;
            _SimbolGestiune = simbolGestiune;
            _receptionsService = receptionsService;

            SendToWinMENTORCommand = new BaseCommand(ExecuteSendToWinMENTORCommand);
            MenuCommand = new BaseCommand(ExecuteMenuCommand);
            OnSearchCommand = new BaseCommand(ExecuteOnSearchCommand);
            BarcodeScannedCommand = new BaseCommand(ExecuteBarcodeScannedCommand);
            CloseCommand = new BaseCommand(ExecuteCloseCommand);

            // Both subscriptions are keyed to this instance and stay active until OnDispose
            // unsubscribes them. A row asking to be edited triggers OnReceptionEditItem, and a
            // saved edit page triggers OnReceptionEditItemClosed.
            MessagingCenter.Subscribe<ReceptionItemViewModel, int>(this, "ReceptionEditItem", OnReceptionEditItem);
            MessagingCenter.Subscribe<HomeCoordinator, ReceptionItemEditViewModel>(this, "ReceptionEditItemSaved", OnReceptionEditItemClosed);

            NrNir = _reception.NrNir;
            DataNir = _reception.DataNir;
            DefaultScanQuantity = defaultScanQuantity;

            // Read once, so every row built here keeps this visibility even if the user's
            // permissions change later.
            bool showDocQuantity = App.AuthenticationService.CurrentUser.Can(Permission.CanViewReceptionQuantities);
            foreach (var rec in _reception.Items)
            {
                // Serials stays null when the contract line has none, because of the ?. operator.
                // Each serial's Quantity is seeded from the contract serial's DocumentQuantity.
                Items.Add(new ReceptionItemViewModel(showDocQuantity)
                {
                    Denumire = rec.Denumire,
                    DocumentQuantity = rec.DocumentQuantity,
                    Pachete = rec.Pachete,
                    Promise = rec.Promise,
                    Quantity = rec.Quantity,
                    TipSerie = rec.TipSerie,
                    UM = rec.UM,
                    CodIntr1 = rec.CodIntr1,
                    CodObiect = rec.CodObiect,
                    Serials = rec.Serials?.Select(x => new ReceptionItemSerialViewModel()
                    {
                        ExpirationDate = x.ExpirationDate,
                        Quantity = x.DocumentQuantity,
                        ProductionDate = x.ProductionDate,
                        LocationId = x.LocationId,
                        Serial = x.Serial
                    }).ToList()
                });
            }

            // Scanning is switched on only after Items has been filled.
            ScanEnabled = true;
        }


        private async void ExecuteCloseCommand(object obj)
        {
            try
            {
                //Daca documentul are articole ne prelucrate in winmentor, atunci avertizam utilizatorul ca se vor pierde
                if (PendingItemsCount > 0)
                {
                    //Buton dreapta
                    DialogButtonType btnPressed = await QuestionDialog.Show(Application.Current.MainPage.Navigation,
                        "Atentie!",
                        "Articolele ne procesate in WinMENTOR se vor pierde.\nInainte de inchide fereastra trimiteti datele in Mentor.\nContinuati?",
                        false,
                        "Da",
                        "Nu",
                        "Renunță");


                    // Only the left button ("Da") continues to ReceptionClose; every other button
                    // cancels the close.
                    if (btnPressed != DialogButtonType.Left)
                    {
                        return;
                    }
                }

                // Sent with this view model as the sender; the screen is closed by whoever
                // subscribes to "ReceptionClose".
                MessagingCenter.Instance.Send(this, "ReceptionClose");
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
        }


        private int lastIndex;

        /// <summary>
        /// Este apelata la revenirea in item list
        /// </summary>
        /// <param name="coordinator"></param>
        /// <param name="args"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void OnReceptionEditItemClosed(HomeCoordinator coordinator, ReceptionItemEditViewModel args)
        {
            // Finds the edited row by CodIntr1. Zero or several matches throw before any row is
            // changed, and nothing in this handler catches the exception.
            var itemsList = Items.Where(x => x.CodIntr1 == args.CodIntr1).ToArray();

            if (itemsList.Count() == 0)
            {
                throw new ArgumentNullException($"Can't find CodIntr1 {args.CodIntr1}");
            }
            if (itemsList.Count() > 1)
            {
                throw new ArgumentNullException($"Find CodIntr1 {args.CodIntr1} {itemsList.Count()} times");
            }

            var item = itemsList.FirstOrDefault();
            // The row's Quantity and Serials are replaced, not merged: the old list is cleared in
            // place, or created if null, and then refilled with the edited serials.
            item.Quantity = args.Quantity;
            item.Serials?.Clear();

            if (item.Serials == null)
            {
                item.Serials = new List<ReceptionItemSerialViewModel>();
            }

            foreach (var item2 in args.Serials)
            {
                item.Serials.Add(item2);
            }
        }


        /// <summary>
        /// Este apelata la click EditBox din lista 
        /// </summary>
        /// <param name="model"></param>
        /// <param name="arg2"></param>
        private async void OnReceptionEditItem(ReceptionItemViewModel model, int arg2)
        {
            // Looks the article up by the row's CodObiect with no barcode and quantity 0. Because
            // the quantity is 0, even a serial-less article opens the edit page instead of being
            // incremented.
            await GetInfoArticol(string.Empty, (int)model.CodObiect, 0);
        }



        /// <summary>
        /// Needs exactly one row with codIntr1, otherwise it throws and App.ExceptionHandler
        /// reports the error. Quantity is 0 when no amount was scanned or searched.
        /// </summary>
        private async Task ShowReceptionEditItem(int codIntr1, bool useDataExpirare, double quantity = 0)
        {
            try
            {

                var itemsList = Items.Where(x => x.CodIntr1 == codIntr1).ToArray();

                if (itemsList.Count() == 0)
                {
                    throw new ArgumentNullException($"Can't find CodIntr1 {codIntr1}");
                }
                if (itemsList.Count() > 1)
                {
                    throw new ArgumentNullException($"Find CodIntr1 {codIntr1} {itemsList.Count()} times");
                }


                var item = itemsList.FirstOrDefault();

                // A serial-less article with a positive quantity is added directly without opening
                // the page. For example, Quantity 3 plus a scanned 1 gives 4.
                if (item.TipSerie == ReceptionItemContract.SerialTypeEnum.FaraSerie && quantity > 0)
                {
                    item.Quantity += (decimal)quantity;
                    return;
                }

                // The page works on a separate view model with new serial objects, so the row
                // changes only when the saved message copies the results back in
                // OnReceptionEditItemClosed.
                var vm = new ReceptionItemEditViewModel(item.ShowDocumentQuantity);
                vm.UM = item.UM;
                vm.DocumentQuantity = item.DocumentQuantity;
                vm.CodIntr1 = item.CodIntr1;
                vm.Denumire = item.Denumire;
                vm.Pachete = item.Pachete;
                vm.Promise = item.Promise;
                vm.TipSerie = item.TipSerie;
                vm.UseDataExpirare = useDataExpirare;

                if (item.TipSerie == ReceptionItemContract.SerialTypeEnum.FaraSerie)
                {
                    // Serial-less rows hand their total over as text through QuantityString.
                    // Serial rows hand over their serials instead.
                    vm.QuantityString = item.Quantity.ToString();
                }
                else
                {
                    if (item.Serials != null)
                        foreach (var serial in item.Serials)
                        {
                            vm.Serials.Add(new ReceptionItemSerialViewModel()
                            {
                                ExpirationDate = serial.ExpirationDate,
                                LocationId = serial.LocationId,
                                ProductionDate = serial.ProductionDate,
                                Quantity = serial.Quantity,
                                Serial = serial.Serial,
                                UseDataExpirare = useDataExpirare
                            });
                        }
                }

                // The scanned quantity goes to the page's constructor, while the view model
                // carries the row's current state.
                ReceptionItemPage page = new ReceptionItemPage(quantity);
                page.BindingContext = vm;

                // Pushed modally without animation on the home coordinator's navigation stack.
                await App.HomeCoordinator.NavigationExtra.Navigation.PushModalAsync(page, false);
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
        }



        /// <summary>
        /// Does nothing unless there is a non-blank barcode or an article code; the ?. operator
        /// makes a null barcode count as blank. A server failure, no match, several matches or an
        /// article missing from the reception each shows a dialog and stops. Only a single match
        /// found on the reception goes on to ShowReceptionEditItem.
        /// </summary>
        private async Task GetInfoArticol(string barcode, int? codArticol, double quantity)
        {
            if (!string.IsNullOrWhiteSpace(barcode?.Trim()) || codArticol != null)
            {
                try
                {
                    //Verificare stare resource busy
                    if (_currentReceptionItemViewModel != null)
                    {
                        _currentReceptionItemViewModel.IsBusy = true;
                    }

                    // Scans send only the barcode, while search and row edits send only the code.
                    // Company and subunit come from the current DataSource selection.
                    ArticoleInfoResponse response = await MobileRestApi.Instance.InfoArticole(new InfoArticleParam()
                    {
                        CodArticol = codArticol,
                        CodExtern = barcode,
                        CodClient = null,
                        CodGestiune = null,
                        Denumire = string.Empty,
                        CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                        CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                        CodIntern = string.Empty,
                    });


                    if (response.Success == false)
                    {
                        // Shows the server's own error message. The button pressed is not read, so
                        // the method returns whichever button is chosen.
                        await ErrorDialog.Show(Application.Current.MainPage.Navigation,
                            "Eroare citire cod EAN",
                            response.ErrorMessage,
                            false,
                            "Renunță",
                            "Reîncearcă");
                        return;
                    }

                    if (response.InfoArticole is null || response.InfoArticole.Count() == 0)
                    {
                        await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Articolul " + barcode + " nu a fost găsit", "Bine");
                        return;
                    }

                    // Several matches for one barcode stop the action instead of picking one of
                    // them.
                    if (response.InfoArticole.Count() > 1)
                    {
                        await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", string.Format("Articolul {0} nu a fost găsit de {1} ori", barcode, response.InfoArticole.Count()), "Bine");
                        return;
                    }

                    var infoArticol = response.InfoArticole.FirstOrDefault();

                    // Takes the first reception line whose CodObiect equals the article's Cod.
                    // Later lines for the same object are never reached by this lookup.
                    var item = _reception.Items.Where(x => x.CodObiect == infoArticol.Articol.Cod).FirstOrDefault();
                    if (item == null)
                    {
                        await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Articolul " + barcode + " nu a fost găsit pe recepție", "Bine");
                        return;
                    }

                    if (_currentReceptionItemViewModel != null)
                    {
                        _currentReceptionItemViewModel.IsBusy = false;
                    }

                    // The article's DataExpirare flag decides whether the edit page and its
                    // serials use expiration dates.
                    await ShowReceptionEditItem(item.CodIntr1, infoArticol.Articol.DataExpirare, quantity);

                }
                catch (Exception ex)
                {
                    await App.ExceptionHandler(ex);
                }
                finally
                {
                    // Clears the row's busy flag on every path, including the early returns and
                    // exceptions.
                    if (_currentReceptionItemViewModel != null)
                    {
                        _currentReceptionItemViewModel.IsBusy = false;
                    }
                }
            }
        }




        /// <summary>
        /// Click pe buton de scanare alaturi de EditBox din lista 
        /// </summary>
        /// <param name="obj"></param>
        private async void ExecuteBarcodeScannedCommand(object obj)
        {
            try
            {
                IsBusy = true;
                // The parameter must be BarcodeScannedArgs. A failed cast lands in the catch and
                // goes to App.ExceptionHandler.
                BarcodeScannedArgs args = (BarcodeScannedArgs)obj;
                await GetInfoArticol(args.Barcode, null, args.Quantity);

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


        private async void ExecuteOnSearchCommand(object obj)
        {
            try
            {
                IsBusy = true;
                var dlgArtLite = new ArticoleLiteDialog();
                var res = await dlgArtLite.Show(Application.Current.MainPage.Navigation, true);

                if (res == DialogButtonType.Left)
                {
                    if (dlgArtLite.SelectedItem is WMArticolBaseInfo article)
                    {
                        // A boxed double parameter is used as the quantity, and anything else
                        // gives 1. With a null parameter, for example, a serial-less article gets
                        // 1 added without the page opening.
                        double quantity = (obj as double?) ?? 1;

                        await GetInfoArticol(string.Empty, article.Cod, quantity);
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


        private async void ExecuteMenuCommand(object obj)
        {
        }


        /// <summary>
        /// Builds one line per serial-less row carrying its total, and one line per serial for
        /// serial rows. Rows with zero quantity are sent too. For example, a serial-less row with 2
        /// and a serial row with serials of 1 and 3 give three lines: 2, 1 and 3.
        /// </summary>
        private async void ExecuteSendToWinMENTORCommand(object obj)
        {

            try
            {
                IsBusy = true;

                var items = new List<UpdateReceptiiPartialeIntrareContract>();
                foreach (var item in Items)
                {
                    if (item.Serials == null)
                    {
                        // Rows without serials get an empty list first, so a serial row with no
                        // serials adds no lines and is left with an empty rather than null list.
                        item.Serials = new List<ReceptionItemSerialViewModel>();
                    }

                    if (item.TipSerie == ReceptionItemContract.SerialTypeEnum.FaraSerie)
                    {
                        items.Add(new UpdateReceptiiPartialeIntrareContract()
                        {
                            Cant = (decimal)item.Quantity,
                            CodIntr1 = item.CodIntr1,
                            SimbolGestiune = _SimbolGestiune
                        });
                    }
                    else if (item.Serials != null)
                    {
                        foreach (var serie in item.Serials)
                        {
                            items.Add(new UpdateReceptiiPartialeIntrareContract()
                            {
                                Cant = serie.Quantity,
                                CodIntr1 = item.CodIntr1,
                                SimbolGestiune = _SimbolGestiune,
                                CodLocatie = serie.LocationId,
                                DataExpirare = serie.ExpirationDate,
                                DataProd = serie.ProductionDate,
                                Serie = serie.Serial
                            });
                        }
                    }
                }


                var res = await _receptionsService.UpdateReceptiiPartialeIntrare(new Core.Services.Requests.Receptions.UpdateReceptiiPartialeRequest()
                {
                    Param = new Core.Services.Requests.Receptions.UpdateReceptiiPartialeRequest.Data()
                    {
                        CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                        Items = items.ToArray()
                    }
                });

                // Both an HTTP failure and a failure reported in the response body become
                // exceptions. The catch then reports them and skips the success dialog and the
                // close.
                if (!res.IsSuccessStatusCode)
                {
                    throw new Exception(res.StatusMessage);
                }

                if (!res.Data.Success)
                {
                    throw new Exception(res.Data.ToString());
                }


                await InformationDialog.Show(Application.Current.MainPage.Navigation,
                                                "Receptie",
                                                "Salvare cu succes",
                                                "Bine");

                // The close is published only after the user dismisses the success dialog.
                MessagingCenter.Instance.Send(this, "ReceptionClose");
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
        /// Turns scanning off and removes the two subscriptions made in the constructor, so this
        /// instance stops handling edit messages.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            ScanEnabled = false;

            MessagingCenter.Unsubscribe<ReceptionItemViewModel, int>(this, "ReceptionEditItem");
            MessagingCenter.Unsubscribe<HomeCoordinator, ReceptionItemEditViewModel>(this, "ReceptionEditItemSaved");
        }


        public long NrNir { get; private set; }

        public DateTime DataNir { get; private set; }

        /// <summary>
        /// For example, NrNir 1204 gives the title "Nir: 1204".
        /// </summary>
        public string Title => $"Nir: {NrNir}";
        public int RecordsCount => Items.Count;
        /// <summary>
        /// Counts rows with a positive Quantity; the close command uses it to warn before
        /// discarding unsent work. For example, five rows of which two have quantities give 2.
        /// </summary>
        public int PendingItemsCount => Items.Where(x => x.Quantity > 0).Count();
    }

}
