/*
 * Raises Modify when the item is tapped and Delete when its delete button is clicked, passing the
 * item's current BindingContext to the handlers.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.XamarinForms;
using RenteRio.InventoryMobile.Core.Contracts.Orders;

namespace RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderItemSwipeableCollectionItemView : SwipeableCollectionItemView
    {
        public OrderItemSwipeableCollectionItemView()
        {
            InitializeComponent();
        }

        public event System.EventHandler<object> Modify;

        void SwipeableCollectionItemView_Tapped(object sender, System.EventArgs e)
        {
            // Does nothing when no handler is subscribed.
            Modify?.Invoke(this, BindingContext);   
        }

        public event System.EventHandler<object> Delete;

        void btnDelete_Clicked(object sender, System.EventArgs e)
        {
            // Called before Delete is raised, so any Delete handler runs only after this call has
            // returned.
            CloseSwipePanel();

            Delete?.Invoke(this, BindingContext);
        }
    }
}
