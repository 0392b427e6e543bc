/*
 * Builds the page from its XAML at runtime, then binds the named barcode reader, item list and
 * status bar to the page's fields.
 */
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Deliveries;

public partial class DeliveryOutDocumentView : BaseContentPage, IBarcodeScanner, IHasCollectionView
{
    private void __InitComponentRuntime()
    {
        // Loading must come first, because the name lookups below find nothing until the XAML tree
        // exists.
        this.LoadFromXaml(typeof(DeliveryOutDocumentView));
        editEAN = this.FindByName<BarCodeReader>("editEAN");
        cvItems = this.FindByName<CollectionView>("cvItems");
        statusBar = this.FindByName<StatusBarView>("statusBar");
    }
}
