/*
 * Semi-transparent page that focuses the quantity entry on appearing and passes every barcode
 * scanner call to its EAN editor.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Receptions;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Receptions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReceptionItemSerialPage : BaseContentPage, IBarcodeScanner
    {
        public ReceptionItemSerialPage()
        {
            InitializeComponent();
            // Multiplying black's alpha by 0.4 gives a 40% opaque backdrop, so the page underneath
            // shows through dimmed.
            BackgroundColor = Color.Black.MultiplyAlpha(0.4d);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            entryQuantity.FocusNumericEntry();
        }

        /// <summary>
        /// Scanning state and scan results live in the editEAN control.
        /// </summary>
        public void BarcodeScanning(bool value) => editEAN.Scanning = value;

        public void BarcodeFinishScan(string text) => editEAN.ReadBarcode(text);

        public bool IsScanEnabled() => editEAN.ScanEnabled;
    }
}
