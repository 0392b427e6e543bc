/*
 * Page that forwards barcode scanner calls to its editEAN entry and gives a collection-view view
 * model a reference back to itself, exposing cvItems.
 */
using RenteRio.InventoryMobile.UI.Converters;
using RenteRio.InventoryMobile.UI.ViewModels.Internal;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Internal;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TransferView : BaseContentPage, IBarcodeScanner, IHasCollectionView
{        
    public CollectionView CollectionView => cvItems;

    public TransferView()
    {
        InitializeComponent();
    }

    public void BarcodeScanning(bool value)
    {
        editEAN.Scanning = value;
    }
    public void BarcodeFinishScan(string text)
    {
        // Hands the finished scan's text to the entry's ReadBarcode.
        editEAN.ReadBarcode(text);
    }

    public bool IsScanEnabled()
    {
        return editEAN.ScanEnabled;
    }

    protected override void OnBindingContextChanged()
    {
        // Other binding contexts get no back-reference, and the view model is set before the base
        // handler runs.
        if (BindingContext is IHasCollectionViewModel vm)
        {
            vm.View = this;
        }
        base.OnBindingContextChanged();
    }
}
