/*
 * Builds in code a rounded card with no swipe actions for a serial of a reception line, showing
 * the serial in bold, the quantity to two decimals and the expiry date as day.month.year.
 */
using System.Windows.Input;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using static RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates.ItemViewParts;

namespace RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates
{
    /// <summary>
    /// A serial of a reception line.
    /// </summary>
    public class ReceptionsSerialRowCollectionItemView : SwipeableCollectionItemView
    {
        public ReceptionsSerialRowCollectionItemView()
        {
            CornerRadius = 10;
            Content = Rows(
                Text("Serial", "Serie: {0}", true),
                Text("Quantity", "Cantitate: {0:0.00}"),
                Text("ExpirationDate", "Expiră: {0:dd.MM.yyyy}"));
        }
    }
}
