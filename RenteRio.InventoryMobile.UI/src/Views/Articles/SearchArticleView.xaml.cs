/*
 * Xamarin.Forms article search page that receives barcode scanner callbacks and hands scan state
 * and scanned text to its editEAN control.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Articles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchArticleView : RenteRio.XamarinForms.BaseContentPage, RenteRio.XamarinForms.IBarcodeScanner
    {
        public SearchArticleView()
        {
            InitializeComponent();
        }

        public void BarcodeScanning(bool value)
        {
            this.editEAN.Scanning = value;
        }

        public void BarcodeFinishScan(string text)
        {
            // The typed search text is cleared before the scanned value is passed to editEAN.
            searchBar.Text = string.Empty;
            editEAN.ReadBarcode(text);
        }

        public bool IsScanEnabled() 
        {
            return this.editEAN.ScanEnabled;
        }
    }
}
