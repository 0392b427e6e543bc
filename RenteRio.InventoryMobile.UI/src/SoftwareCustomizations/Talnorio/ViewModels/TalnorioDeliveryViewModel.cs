/*
 * Runs the delivery screen for one order. The constructor copies in the order header and its row
 * view models, sorts the rows by remaining quantity, reads "obs" and "paleti" from an optional
 * JSON string, and subscribes to the "DeliveryTalnorioItemModified" message. Selecting a row opens
 * a modal edit page on a copy of that row, and the message later brings the edited values back to
 * OnItemModified. The menu command can edit the pallet count and remarks through a dialog and the
 * custom service. Its Finalizare entry does that edit first, then sets the order stage and leaves
 * the page. View must be assigned before any edit message arrives, and OnDispose ends the
 * subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.Services.CustomServices.TALNORIO;
using RenteRio.InventoryMobile.Core.Services.CustomServices.TALNORIO.Requests;
using RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.Views;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.XamarinForms.UI.Interfaces;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.ViewModels
{
    public class TalnorioDeliveryViewModel : BaseViewModel, IHasCollectionViewModel
    {
        public ICommand OnItemSelectedCommand { get; private set; }
        public ICommand OnMenuCommand { get; private set; }

        /// <summary>
        /// Two services are held here. This one builds each row's edit view model and saves the
        /// pallet count and remarks, while _deliveryService is used only to change the order stage.
        /// </summary>
        private ICIaSolnonorService _talnorioDeliveryService;
        private IDeliveryService _deliveryService;
        /// <summary>
        /// The company code is not exposed as a property; it is sent with both service requests.
        /// </summary>
        private int _codFirma;

        public int CodComanda { get; set; }
        public DateTime DataDocument { get; set; }
        public string SerieDocument { get; set; }
        public long NumarDocument { get; set; }
        public int CodPartener { get; set; }
        public string CodExternPartener { get; set; }
        public string DenumirePartener { get; set; }
        public string CodFiscal { get; set; }
        public string Note { get; set; }
        public bool Inchisa { get; set; }
        public bool DispozitieDeLivrare { get; set; }

        /// <summary>
        /// The pallet count and remarks hold the last saved values. They are filled from the JSON
        /// in the constructor and again after a successful save, and they seed the edit dialog.
        /// </summary>
        private decimal _NumarPaleti;
        public decimal NumarPaleti
        {
            get => _NumarPaleti;
            set
            {
                SetObservedProperty(ref _NumarPaleti, value);
            }
        }
        private string _Obs;
        public string Obs
        {
            get => _Obs;
            set
            {
                SetObservedProperty(ref _Obs, value);
            }
        }

        private string _UserName;
        public string UserName
        {
            get => _UserName;
            set
            {
                SetObservedProperty(ref _UserName, value);
            }
        }
        /// <summary>
        /// The count is set once in the constructor. OnItemModified only reorders the same rows, so
        /// the text stays correct.
        /// </summary>
        private string _RecordsNumber;
        public string RecordsNumber
        {
            get => _RecordsNumber;
            set
            {
                SetObservedProperty(ref _RecordsNumber, value);
            }
        }

        /// <summary>
        /// The list is never changed in place. Each reorder assigns a new array so that the setter
        /// below raises the change notification.
        /// </summary>
        private IEnumerable<TalnorioDeliveryRowItemViewModel> _items;
        public IEnumerable<TalnorioDeliveryRowItemViewModel> Items
        {
            get => _items;
            private set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        /// <summary>
        /// The page assigns View. OnItemModified uses it without a null check to scroll the list.
        /// </summary>
        public IHasCollectionView View { get; set; }

        public TalnorioDeliveryViewModel(ICIaSolnonorService talnorioDeliveryService,
                                        IDeliveryService deliveryService,
                                        int codFirma,
                                        int codComanda,
                                        DateTime dataDocument,
                                        string serieDocument,
                                        long numarDocument,
                                        int codPartener,
                                        string codExternPartener,
                                        string denumirePartener,
                                        string codFiscal,
                                        string note,
                                        bool inchisa,
                                        bool dispozitieDeLivrare,
                                        string dataExtensions,
                                        IEnumerable<TalnorioDeliveryRowItemViewModel> items)
        {
            this._talnorioDeliveryService = talnorioDeliveryService;
            this._deliveryService = deliveryService;
            _codFirma = codFirma;
            this.CodComanda = codComanda;
            this.DataDocument = dataDocument;
            this.SerieDocument = serieDocument;
            this.NumarDocument = numarDocument;
            this.CodPartener = codPartener;
            this.CodExternPartener = codExternPartener;
            this.DenumirePartener = denumirePartener;
            this.CodFiscal = codFiscal;
            this.Note = note;
            this.Inchisa = inchisa;
            this.DispozitieDeLivrare = dispozitieDeLivrare;
            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
            OnMenuCommand = new BaseCommand(ExecuteOnMenuCommand);
            // UserName stays null when there is no current user or that user has no User object.
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
            // items must not be null. The rows are sorted once and turned into an array, so the
            // later Count and Where calls do not sort again. For example, remaining quantities 0,
            // 5 and 2 are shown as 5, 2, 0, which puts rows with the most left to deliver at the
            // top.
            this.Items = items.OrderByDescending(x => x.RemainingQuantity).ToArray();

            // For example, three rows give "3 records".
            RecordsNumber = $"{Items.Count()} records";

            if (!string.IsNullOrWhiteSpace(dataExtensions))
            {
                // JObject.Parse throws on text that is not a JSON object. There is no try block
                // here, so the error reaches whoever builds this view model.
                var jObj = JObject.Parse(dataExtensions);

                if (jObj.ContainsKey("obs"))
                {
                    Obs = jObj.Value<string>("obs");
                }
                // "paleti" is read as a string and parsed with the current culture. If the key is
                // missing or the value does not parse, NumarPaleti keeps its default of 0.
                if (jObj.ContainsKey("paleti") && decimal.TryParse(jObj.Value<string>("paleti"), out var paleti))
                {
                    NumarPaleti = paleti;
                }
            }

            // This instance is the subscriber. A message from any
            // TalnorioDeliveryEditItemViewModel is delivered here until OnDispose unsubscribes.
            MessagingCenter.Subscribe<TalnorioDeliveryEditItemViewModel>(this, "DeliveryTalnorioItemModified", OnItemModified);
        }

        /// <summary>
        /// Called through MessagingCenter when an edit screen publishes "DeliveryTalnorioItemModified".
        /// It copies the edited serials and accepted quantity back onto the matching line, re-sorts
        /// the list and scrolls to that line. It assumes a line with the same Cod exists; if none
        /// does, vm is null and the next line throws.
        /// </summary>
        private void OnItemModified(TalnorioDeliveryEditItemViewModel model)
        {
            var vm = Items.Where(x => x.Cod == model.Cod).FirstOrDefault();
            vm.Serials.Clear();
            foreach (var item in model.Serials)
            {
                vm.Serials.Add(new TalnorioDeliverySerialRowViewModel
                {
                    Cantitate = item.Cantitate,
                    DataProductie = item.DataProductie,
                    Serial = item.Serial
                });
            }
            vm.QuantityAccepted = model.QuantityAccepted;

            // Sorting into a new array sends the replacement through the Items setter, so the
            // bound list redraws in the new order.
            Items = Items.OrderByDescending(x => x.RemainingQuantity).ToArray();

            // At most one row carries the last-edited flag. Any earlier holder is cleared before
            // vm is flagged, even when vm was already the flagged row.
            var lastItem = Items.Where(x => x.IsLastEditedItem).FirstOrDefault();
            if (lastItem != null)
            {
                lastItem.IsLastEditedItem = false;
            }
            vm.IsLastEditedItem = true;

            // The edited row is scrolled to the top without animation.
            this.View.CollectionView.ScrollTo(vm, position: ScrollToPosition.Start, animate: false);
        }

        /// <summary>
        /// The handler is async void, so every exception is caught inside it. IsBusy is reset on
        /// every path, including when the dialog is cancelled.
        /// </summary>
        private async void ExecuteOnMenuCommand(object obj)
        {
            try
            {
                IsBusy = true;
                var dl = new TalnorioDeliveryMenuDialog();
                // When the dialog returns false, nothing else happens.
                if (await dl.Show(App.HomeCoordinator.NavigationExtra.Navigation))
                {
                    var selected = dl.SelectedMenuItem;
                    switch (selected)
                    {
                        // This menu entry performs no action.
                        case TalnorioDeliveryMenuDialog.MenuItem.btnAddSerialLot:
                            break;
                        case TalnorioDeliveryMenuDialog.MenuItem.Finalizare:
                            // The order is finalized only after the pallet and remarks dialog has
                            // been saved successfully. Cancelling leaves the stage unchanged and
                            // the page open.
                            var confirmed = await EditOrderExtendedFields();
                            if (confirmed)
                            {
                                var response = await _deliveryService.UpdateStadiuComanda(_codFirma, CodComanda, WinMENTOR.Sdk.Common.StadiiWMSComenzi.Cules);
                                // Failure is checked at two levels: the HTTP status and the
                                // Success flag in the response body. Either one throws, the catch
                                // below reports it, and the page stays open.
                                if (!response.IsSuccessStatusCode)
                                {
                                    throw new Exception(response.StatusMessage);
                                }
                                if (!response.Data.Success)
                                {
                                    throw new Exception(response.Data.ToString());
                                }
                                // The page is left only after the stage update has succeeded.
                                await App.HomeCoordinator.NavigationExtra.Navigation.PopAsync();
                            }
                            break;
                        case TalnorioDeliveryMenuDialog.MenuItem.ModificaExtendedComandaFields:
                            // The result is ignored here because nothing follows the edit.
                            await EditOrderExtendedFields();
                            break;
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

        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                IsBusy = true;
                // obj must be a boxed int holding the row's Cod. Any other type throws
                // InvalidCastException. If no row matches, vm is null and the reads below throw.
                // Both errors are caught below.
                var id = (int)obj;
                var vm = Items.Where(x => x.Cod == id).FirstOrDefault();
                // The accepted quantity is sent as text, formatted with the current culture from
                // QuantityAcceptedBaseOfParity.
                var editItemModel = new TalnorioDeliveryEditItemViewModel(CodComanda, _talnorioDeliveryService)
                {
                    Cod = vm.Cod,
                    ArticleName = vm.ArticleName,
                    CodUmPrincipala = vm.CodUmPrincipala,
                    CodUmSecundara = vm.CodUmSecundara,
                    DeliveryTime = vm.DeliveryTime,
                    ExternalCode = vm.ExternalCode,
                    IdArticle = vm.IdArticle,
                    IdArticleObject = vm.IdArticleObject,
                    InternalCode = vm.InternalCode,
                    ParitateUmSecundara = vm.ParitateUmSecundara,
                    QuantityAcceptedString = (vm.QuantityAcceptedBaseOfParity).ToString(),
                    QuantityOrdered = vm.QuantityOrdered,
                    UmPrincipala = vm.UmPrincipala,
                    UmSecundara = vm.UmSecundara
                };
                // Copies are handed to the edit screen, so changes there reach this line only
                // through the "DeliveryTalnorioItemModified" message.
                foreach (var item in vm.Serials)
                {
                    // Each copied serial is given a reference to editItemModel.
                    editItemModel.Serials.Add(new TalnorioDeliveryEditSerialViewModel(editItemModel)
                    {
                        Cantitate = item.Cantitate,
                        Serial = item.Serial,
                    });
                }
                var page = new TalnorioDeliveryEditItemView
                {
                    BindingContext = editItemModel,
                };
                // The await completes once the modal page has been pushed, not when it closes.
                // IsBusy is therefore cleared while the edit page is still open.
                await Application.Current.MainPage.Navigation.PushModalAsync(page);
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

        protected override void OnDispose()
        {
            base.OnDispose();
            // Removing the subscription stops MessagingCenter from calling OnItemModified on this
            // instance after disposal.
            MessagingCenter.Unsubscribe<TalnorioDeliveryEditItemViewModel>(this, "DeliveryTalnorioItemModified");
        }

        private async Task<bool> EditOrderExtendedFields()
        {
            // The dialog opens with the values last saved.
            var dlg = new TalnorioDeliveryPaletiObsDialog(NumarPaleti, Obs);
            // Only OK_Save leads to a save. Any other result leaves both the server and the local
            // fields untouched and returns false.
            if (await dlg.Show(Application.Current.MainPage.Navigation, true) == XamarinForms.DialogButtonType.OK_Save)
            {
                var response = await _talnorioDeliveryService.UpdateOrderExtendedFields(new UpdateOrderExtendedFieldsRequest
                {
                    CodFirma = _codFirma,
                    Request = new UpdateOrderExtendedFieldsRequest.Data
                    {
                        CodComanda = this.CodComanda,
                        Obs = dlg.Observatii,
                        Paleti = dlg.Paleti,
                    }
                });
                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception(response.StatusMessage);
                }
                if (!response.Data.Success)
                {
                    throw new Exception(response.Data.ToString());
                }
                // The local values change only after both checks pass, so a failed save keeps the
                // previous pallet count and remarks.
                NumarPaleti = dlg.Paleti;
                Obs = dlg.Observatii;
                return true;
            }
            return false;
        }
    }
}
