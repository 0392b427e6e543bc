/*
 * Loads the view model's data once the page has loaded, and answers barcode-scanner calls by
 * handing scanning state, scanned text and the scan-enabled check to the editEAN control.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RenteRio.InventoryMobile.UI.ViewModels.ListareEtichete;
using RenteRio.XamarinForms;

namespace RenteRio.InventoryMobile.UI.Views.ListareEtichete
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListareEticheteView : BaseContentPage, IBarcodeScanner
    {
        public ListareEticheteView()
        {
            InitializeComponent();
        }
        protected override async void OnLoaded()
        {
            base.OnLoaded();
            // The cast throws if BindingContext is not a ListareEticheteViewModel, so the binding
            // context must be set before the page loads.
            await ((ListareEticheteViewModel)BindingContext).LoadData();
        }

        public void BarcodeScanning(bool value)
        {
            editEAN.Scanning = value;
        }

        public void BarcodeFinishScan(string text)
        {
            editEAN.ReadBarcode(text);
        }

        public bool IsScanEnabled()
        {
            return editEAN.ScanEnabled;
        }
    }
}
