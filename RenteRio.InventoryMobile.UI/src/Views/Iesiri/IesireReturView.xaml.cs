/*
 * Page that routes barcode scanner calls to its editEAN control, exposes cvItems as its collection
 * view, and hands itself to a view model that implements IHasCollectionViewModel.
 */
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IesireReturView : BaseContentPage, IBarcodeScanner, IHasCollectionView
    {
        public CollectionView CollectionView => cvItems;
        public IesireReturView()
        {
            InitializeComponent();
        }
        public void BarcodeScanning(bool value)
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
            // Runs on every binding context change, so each newly assigned view model of that kind
            // gets this page as its View, while other contexts are left unchanged.
            if (BindingContext is RenteRio.XamarinForms.UI.Interfaces.IHasCollectionViewModel model)
            {
                model.View = this;
            }
            base.OnBindingContextChanged();
        }
    }
}
