/*
 * Page that routes barcode scanner calls to the editEANAditional entry and exposes
 * cvItemsAditional as its CollectionView; whenever a new binding context arrives, a model
 * implementing IHasCollectionViewModel receives this page as its View.
 */
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri.BonuriDeConsum
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BonDeConsumNewAditionalView : BaseContentPage, IBarcodeScanner, IHasCollectionView
    {
        /// <inheritdoc />
        public CollectionView CollectionView => this.cvItemsAditional;

        /// <summary>
        /// Base constructor. Navigation will provide model to be used AS BindingContext of view 
        /// </summary>
        public BonDeConsumNewAditionalView()
        {
            InitializeComponent();
        }

        public void BarcodeScanning(bool value)
        {
            this.editEANAditional.Scanning = value;
        }

        public void BarcodeFinishScan(string text)
        {
            // Scanned text goes straight to the entry control, which does the reading.
            this.editEANAditional.ReadBarcode(text);
        }

        public bool IsScanEnabled()
        {
            return this.editEANAditional.ScanEnabled;
        }

        protected override void OnBindingContextChanged()
        {
            // Any other binding context is left alone, and the page is handed to the model before
            // the base handler runs.
            if (this.BindingContext is IHasCollectionViewModel model)
            {
                model.View = this;
            }
            base.OnBindingContextChanged();
        }
    }
}
