/*
 * Order header row in a swipeable collection: tapping the row raises Modify, and the delete button
 * raises Delete, each passing the row's BindingContext so the listening page can act on the bound
 * item.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RenteRio.XamarinForms;

using RenteRio.InventoryMobile.Core;

namespace RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class OrderHeaderCollectionItemView : SwipeableCollectionItemView
    {
        #region ** fields **

        public event EventHandler<object> Modify;
        public event EventHandler<object> Delete;
        #endregion

        #region ** constructor **

        public OrderHeaderCollectionItemView()
        {
            InitializeComponent();
        }

        #endregion

        #region ** events **
        private void SwipeableCollectionItemView_Tapped(object sender, EventArgs e)
        {
            // With no subscriber, the tap does nothing.
            Modify?.Invoke(this, BindingContext);
        }

        private void btnDelete_Clicked(object sender, EventArgs e)
        {
            // The swipe panel is closed before Delete is raised.
            CloseSwipePanel();
            Delete?.Invoke(this, BindingContext);
        }

        #endregion
    }
}
