/*
 * Holds one serial entry of a reception line while it is edited: the serial text, a quantity kept
 * as typed text and parsed on each read, and optional expiry and production dates, each set
 * through SetObservedProperty. Commands clear either date, copy a scanned barcode into the serial,
 * or check the fields and send the close message. A failed check shows a dialog and returns, so
 * the page stays open with the values the user typed.
 */
using System;
using System.Globalization;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Receptions
{
    /// <summary>
    /// Editor of one serial of a reception line. Save and Close send "ReceptionItemSerialEditClose"
    /// with true or false; the coordinator closes the page and hands a saved serial back to the
    /// line editor.
    /// </summary>
    public class ReceptionsItemSerialEditViewModel : BaseViewModel
    {
        private string _serial;
        private string _quantityString;
        private DateTime? _expirationDate;
        private DateTime? _productionDate;
        /// <summary>
        /// Scanning starts out allowed, and this class never changes ScanEnabled or Scanning
        /// itself.
        /// </summary>
        private bool _scanEnabled = true;
        private bool _scanning;

        public ReceptionsItemSerialEditViewModel(bool useDataExpirare)
        {
            // This is fixed for the editor's lifetime, and it alone decides whether Save insists
            // on an expiration date.
            UseDataExpirare = useDataExpirare;
            SaveCommand = new BaseCommand(ExecuteSaveCommand);
            CloseCommand = new BaseCommand(obj => MessagingCenter.Send(this, "ReceptionItemSerialEditClose", false));
            DeleteDataExpirareCommand = new BaseCommand(obj => ExpirationDate = null);
            DeleteProductionDateCommand = new BaseCommand(obj => ProductionDate = null);
            // The parameter must be a BarcodeScannedArgs, and the scanned text replaces any serial
            // that was typed.
            BarcodeScannedCommand = new BaseCommand(obj => Serial = ((BarCodeReader.BarcodeScannedArgs)obj).Barcode);
        }

        public ICommand SaveCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }
        public ICommand DeleteDataExpirareCommand { get; private set; }
        public ICommand DeleteProductionDateCommand { get; private set; }
        public ICommand BarcodeScannedCommand { get; private set; }

        public bool UseDataExpirare { get; }

        public string Serial { get => _serial; set => SetObservedProperty(ref _serial, value); }

        public string QuantityString { get => _quantityString; set => SetObservedProperty(ref _quantityString, value); }

        /// <summary>
        /// The text is parsed in the current culture on every read, and empty or unreadable text
        /// gives 0, which Save rejects. With a comma decimal separator, "2,5" gives 2.5.
        /// </summary>
        public decimal Quantity => decimal.TryParse(QuantityString, NumberStyles.Number, CultureInfo.CurrentCulture, out var quantity) ? quantity : 0;

        public DateTime? ExpirationDate { get => _expirationDate; set => SetObservedProperty(ref _expirationDate, value); }

        public DateTime? ProductionDate { get => _productionDate; set => SetObservedProperty(ref _productionDate, value); }

        public bool ScanEnabled { get => _scanEnabled; set => SetObservedProperty(ref _scanEnabled, value); }

        public bool Scanning { get => _scanning; set => SetObservedProperty(ref _scanning, value); }

        private async void ExecuteSaveCommand(object obj)
        {
            // Serial and quantity are checked first, so serial "A1" with quantity text "0" stops
            // here and never reaches the expiry check.
            if (string.IsNullOrWhiteSpace(Serial) || Quantity <= 0)
            {
                await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Completați seria și cantitatea", "Bine");
                return;
            }

            if (UseDataExpirare && ExpirationDate == null)
            {
                await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Completați data expirării", "Bine");
                return;
            }

            MessagingCenter.Send(this, "ReceptionItemSerialEditClose", true);
        }
    }
}
