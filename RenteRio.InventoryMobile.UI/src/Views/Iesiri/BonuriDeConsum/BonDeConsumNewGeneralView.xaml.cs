/*
 * Code-behind for a page that passes barcode scanner state and scanned text to its EAN editor and
 * exposes its item list. When the binding context implements IHasCollectionViewModel, the page
 * hands itself to that model so it can reach cvItems.
 */
using RenteRio.InventoryMobile.UI.ViewModels;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.General;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri.BonuriDeConsum
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BonDeConsumNewGeneralView : BaseContentPage, IBarcodeScanner, IHasCollectionView
    {
        public BonDeConsumNewGeneralView()
        {
            InitializeComponent();
        }

        public void BarcodeScanning(bool value)
        {
            // The scanning flag lives on the EAN editor, not on the page.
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

        public CollectionView CollectionView => cvItems;

        protected override void OnBindingContextChanged()
        {
            if (BindingContext is IHasCollectionViewModel model)
            {
                // Any other binding context gets no view reference.
                model.View = this;
            }
            base.OnBindingContextChanged();
        }
    }
}
