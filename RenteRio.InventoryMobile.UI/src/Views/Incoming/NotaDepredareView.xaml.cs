/*
 * Xamarin.Forms page code-behind that passes barcode scanner calls to its editEAN control and
 * gives an IHasCollectionViewModel binding context a reference to itself.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;

namespace RenteRio.InventoryMobile.UI.Views.Incoming
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotaDepredareView : BaseContentPage, IBarcodeScanner, IHasCollectionView
    {
        public CollectionView CollectionView => cvItems;

        public NotaDepredareView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Scan state and results go straight to editEAN; the page keeps none itself.
        /// </summary>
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

        protected override void OnBindingContextChanged()
        {
            // A binding context of any other type gets no view reference.
            if(BindingContext is IHasCollectionViewModel vm)
            {
                vm.View = this;
            }

            base.OnBindingContextChanged();
        }
    }
}
