/*
 * Read-only page that routes barcode scanner calls to its editEAN control and exposes its cvItems
 * list as the CollectionView. When the binding context changes, a view model implementing
 * IHasCollectionViewModel receives a reference back to this view.
 */
using RenteRio.InventoryMobile.Core;
using RenteRio.Mobitools.Services.Abstractions;
using RenteRio.InventoryMobile.UI.ViewModels.Incoming;
using RenteRio.WinMENTOR.API.Models;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Incoming
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotaDepredareReadOnlyView : IBarcodeScanner, IHasCollectionView
    {
        public CollectionView CollectionView => cvItems;
        public NotaDepredareReadOnlyView()
        {
            InitializeComponent();
        }

        public void BarcodeScanning(bool value)
        {
            editEAN.Scanning = value;
        }

        public void BarcodeFinishScan(string text)
        {
            // Scanned text goes to editEAN to handle.
            editEAN.ReadBarcode(text);
        }

        public bool IsScanEnabled()
        {
            return editEAN.ScanEnabled;
        }

        protected override void OnBindingContextChanged()
        {
            // A binding context that does not implement IHasCollectionViewModel gets no view
            // reference.
            if (BindingContext is IHasCollectionViewModel vm)
                vm.View = this;

            base.OnBindingContextChanged();
        }
    }
}
