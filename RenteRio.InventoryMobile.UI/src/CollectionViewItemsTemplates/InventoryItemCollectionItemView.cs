/*
 * Builds in code a rounded card for a scanned inventory line that reports actions through events
 * instead of commands. A tap raises Modify, the delete glyph in the left swipe panel raises
 * Delete, and the info glyph in the right panel raises Info. Each handler gets this view as sender
 * and the BindingContext cast to InventoryItem, which is null when the context is of another type.
 * The grid's background follows the line's BackgroundColor.
 */
using System;
using RenteRio.InventoryMobile.Core.Contracts.Inventar;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using static RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates.ItemViewParts;

namespace RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates
{
    /// <summary>
    /// A scanned inventory line. Tapping it raises Modify; swiping shows its delete and info
    /// buttons. Each event carries the bound line.
    /// </summary>
    public class InventoryItemCollectionItemView : SwipeableCollectionItemView
    {
        public event EventHandler<InventoryItem> Delete;
        public event EventHandler<InventoryItem> Info;
        public event EventHandler<InventoryItem> Modify;

        public InventoryItemCollectionItemView()
        {
            CornerRadius = 10;
            Tapped += (s, e) => Modify?.Invoke(this, BindingContext as InventoryItem);
            // The event is passed as a delegate that reads it only at click time. Subscribers
            // added after construction are therefore reached, whereas passing Delete itself here
            // would capture null.
            LeftChildren.Add(EventButton(Fonts.CircleDelete, () => Delete));
            LeftBackgroundColor = Color.IndianRed;
            RightChildren.Add(EventButton(Fonts.Info, () => Info));
            RightBackgroundColor = Color.LightGray;

            var content = Rows(
                Text("ArticleName", bold: true),
                Text("BarCode", "Cod: {0}"),
                Text("Quantity", "Cantitate: {0:0.00}"),
                Text("Note"));
            // The colour is bound on the grid that holds the rows, so each line's BackgroundColor
            // fills the card's body while the swipe panels keep their own colours.
            content.SetBinding(BackgroundColorProperty, nameof(InventoryItem.BackgroundColor));
            Content = content;
        }

        private Button EventButton(string glyph, Func<EventHandler<InventoryItem>> handler)
        {
            var button = new Button { Text = glyph, FontFamily = "Icons", FontSize = 40, BackgroundColor = Color.Transparent, WidthRequest = 80 };
            button.Clicked += (s, e) =>
            {
                // The panel closes before the handler runs, so a handler that removes the line or
                // opens a page does not leave the panel open.
                CloseSwipePanel();
                handler()?.Invoke(this, BindingContext as InventoryItem);
            };
            return button;
        }
    }
}
