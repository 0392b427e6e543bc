/*
 * Xamarin.Forms page for delivery out-documents that hands barcode scanning state and scanned text
 * to its editEAN control, exposes its cvItems list as CollectionView, gives itself to a view model
 * that implements IHasCollectionViewModel, and sets IsRefreshing on an OutDocumentViewModel once,
 * on first appearance.
 */
using RenteRio.InventoryMobile.UI.ViewModels.OutDocuments;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Deliveries
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryOutDocumentView : BaseContentPage, IBarcodeScanner, IHasCollectionView
    {
        /// <summary>
        /// Never reset in this class, so later appearances of the same page instance skip the
        /// refresh.
        /// </summary>
        private bool _isInitialLoadProcessed = false;

        public Xamarin.Forms.CollectionView CollectionView => cvItems;

        public DeliveryOutDocumentView()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Because this hides the base member with new, calls made through a BaseContentPage
        /// reference reach the base version, not this one.
        /// </summary>
        public new void BarcodeScanning(bool value)
        {
            editEAN.Scanning = value;
        }

        public void BarcodeFinishScan(string text)
        {
            editEAN.ReadBarcode(text);
        }

        public bool IsScanEnabled() => editEAN.ScanEnabled;


        protected override void OnBindingContextChanged()
        {
            // Dacă ViewModel-ul implementează IHasCollectionViewModel, atașează view-ul
            if (BindingContext is IHasCollectionViewModel viewModel)
            {
                viewModel.View = this;
            }

            base.OnBindingContextChanged();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // efectueaza un singur refresh imediat dupa apparence
            if (_isInitialLoadProcessed) { return; }

            if (BindingContext is OutDocumentViewModel viewModel)
            {
                // The flag is set only when the binding context is an OutDocumentViewModel, so a
                // page shown before its view model is bound still refreshes on a later appearance.
                _isInitialLoadProcessed = true;
                viewModel.IsRefreshing = true;
            }

        }

    }

}
