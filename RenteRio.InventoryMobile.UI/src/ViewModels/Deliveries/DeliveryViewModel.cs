/*
 * Holds one delivery document's header values and its item view models for display, and lets the
 * user change an item's accepted quantity. The constructor copies the header fields, reads the
 * signed-in user's ID and counts the items into RecordsNumber. Selecting an item opens a numeric
 * dialog seeded with that item's QuantityAccepted and sends a one-line update through
 * IDeliveryService for the current firm. The new value is written back to the item only after both
 * the HTTP status and the response's Success flag pass, and IsBusy is cleared whatever the
 * outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.Http;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Models.Comenzi;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Deliveries
{
    public class DeliveryViewModel : BaseViewModel
    {
        /// <summary>
        /// Used only by the item-selected handler to send line updates to the server.
        /// </summary>
        private readonly IDeliveryService _service;

        private string _UserName;
        private string _RecordsNumber;
        private IEnumerable<DeliveryItemViewModel> _items;

        public ICommand OnItemSelectedCommand { get; private set; }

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
        /// Assigned only in the constructor; the setter raises PropertyChanged for Items itself.
        /// </summary>
        public IEnumerable<DeliveryItemViewModel> Items
        {
            get => _items;
            private set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public DeliveryViewModel(IDeliveryService service,
            int codComanda, 
            DateTime dataDocument, 
            string serieDocument, long numarDocument, 
            int codPartener, string codExternPartener, string denumirePartener, string codFiscal,
            string note, bool inchisa, bool dispozitieDeLivrare,
            IEnumerable<DeliveryItemViewModel> items)
        {
            _service = service;

            CodComanda = codComanda;
            DataDocument = dataDocument;
            SerieDocument = serieDocument;
            NumarDocument = numarDocument;
            CodPartener = codPartener;
            CodExternPartener = codExternPartener;
            DenumirePartener = denumirePartener;
            CodFiscal = codFiscal;
            Note = note;
            Inchisa = inchisa;
            DispozitieDeLivrare = dispozitieDeLivrare;

            // The command parameter must be an item's Cod boxed as an int, because the handler
            // casts it directly.
            OnItemSelectedCommand = new BaseCommand(this.ExecuteOnItemSelectedCommand);

            // The null-conditional chain leaves UserName null when there is no current user or
            // user record.
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;

            this.Items = items;
            // Count() enumerates the sequence once here, so with three items the text becomes "3
            // records".
            this.RecordsNumber = $"{Items.Count()} records";
        }

        /// <summary>
        /// Being async void, its exceptions cannot reach the command's caller, so every failure is
        /// caught here and passed to App.ExceptionHandler.
        /// </summary>
        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                IsBusy = true;

                int id = (int)obj;
                // Finds the selected line by matching its Cod against the command parameter.
                var item = this.Items.Where(x => x.Cod == id).FirstOrDefault();
                NumericInput dlg = new NumericInput(DialogIcon.Information,
                    "Introduceți cantitatea acceptată", (double)item.QuantityAccepted);
                var result = await dlg.Show(((Page)Application.Current.MainPage).Navigation, true);
                // Any button other than ACCEPT sends nothing and leaves the quantity unchanged.
                if (result == DialogButtonType.ACCEPT)
                {
                    // The request array carries only this line, and the firm code comes from
                    // DataSource.Instance.CurrentWMFirma.
                    var response = await _service.UpdateLiniiComenzi(DataSource.Instance.CurrentWMFirma.Cod,
                            new UpdateLiniiComenziRequest[] 
                            { 
                                new UpdateLiniiComenziRequest 
                                {
                                    CantAcceptat = (decimal)dlg.Value, 
                                    CodComanda = this.CodComanda, 
                                    CodLinieComanda = item.Cod, 
                                    IDArticol = item.ExternalCode
                                } 
                            });

					// The transport status is checked first and the API's own Success flag second;
					// either failure throws into the catch, so the item keeps its old quantity.
					if (!response.IsSuccessStatusCode)
					{
						throw new Exception(response.StatusMessage);
					}

					if (!response.Data.Success)
					{
						throw new Exception(response.Data.ToString());
					}

                    // The local value changes only after the server accepted it; the dialog's
                    // double is converted to decimal, matching the value sent in the request.
                    item.QuantityAccepted = (decimal)dlg.Value;
                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                // Runs after success, cancel or error, so the busy indicator is always released.
                IsBusy = false;
            }
        }
    }
}
