/*
 * Code-behind for a compiled XAML collection item view that derives from
 * SwipeableCollectionItemView and only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.XamarinForms;

namespace RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OutDocumentEditItemSerialRowCollectionItemView : SwipeableCollectionItemView
    {
        public OutDocumentEditItemSerialRowCollectionItemView()
        {
            // Builds the controls declared in the XAML; without this call the view shows nothing.
            InitializeComponent();
        }
    }
}
