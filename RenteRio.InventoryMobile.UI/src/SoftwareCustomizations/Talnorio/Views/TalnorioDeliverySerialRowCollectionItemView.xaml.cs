/*
 * Code-behind for a compiled XAML view; its constructor only loads the layout defined in markup.
 */
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TalnorioDeliverySerialRowCollectionItemView
    {
        public TalnorioDeliverySerialRowCollectionItemView()
        {
            // Generated from the XAML; without this call the view's controls are never created.
            InitializeComponent();
        }
    }
}
