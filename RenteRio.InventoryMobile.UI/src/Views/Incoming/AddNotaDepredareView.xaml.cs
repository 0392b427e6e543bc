/*
 * A page whose scanner calls are all passed to the editEAN entry control, and which hands itself
 * to its view model so the view model can reach the cvItems list through the CollectionView
 * property.
 */
using RenteRio.InventoryMobile.UI.Converters;
using RenteRio.InventoryMobile.UI.ViewModels.Deliveries;
using RenteRio.InventoryMobile.UI.ViewModels.Incoming;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.Extensions;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Incoming
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddNotaDepredareView : BaseContentPage, IBarcodeScanner, IHasCollectionView
    {
        public CollectionView CollectionView => cvItems;

        public AddNotaDepredareView ()
        {
            InitializeComponent ();
        }

        /// <summary>
        /// Turns the entry's scanning mode on or off according to the value given.
        /// </summary>
        public void BarcodeScanning (bool value)
        {
            editEAN.Scanning = value;
        }

        public void BarcodeFinishScan (string text)
        {
            editEAN.ReadBarcode(text);
        }

        public bool IsScanEnabled ()
        {
            return editEAN.ScanEnabled;
        }

        protected override void OnBindingContextChanged ()
        {
            // The page is handed to the view model before the base handler runs. Binding contexts
            // of other types leave View unset.
            if (BindingContext is IHasCollectionViewModel hasCollectionViewModel)
            {
                hasCollectionViewModel.View = this;
            }

            base.OnBindingContextChanged();
        }
    }
}
