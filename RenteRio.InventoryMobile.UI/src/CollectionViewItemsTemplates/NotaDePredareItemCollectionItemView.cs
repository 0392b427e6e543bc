/*
 * Builds in code a rounded card for one sub-line of a hand-over note article, showing a bold
 * quantity, the order's location and its description. Its only action is a delete glyph in the
 * left swipe panel. The glyph closes the panel and raises OnDelete with the bound
 * NotaDePredareReadOnlyItemViewModel, or with null if the context is of another type.
 */
using System;
using RenteRio.InventoryMobile.UI.ViewModels.Incoming;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using static RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates.ItemViewParts;

namespace RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates
{
    /// <summary>
    /// A sub-line of a hand-over note article; swiping shows its delete button, which raises
    /// OnDelete with the bound line.
    /// </summary>
    public class NotaDePredareItemCollectionItemView : SwipeableCollectionItemView
    {
        public event EventHandler<NotaDePredareReadOnlyItemViewModel> OnDelete;

        public NotaDePredareItemCollectionItemView()
        {
            CornerRadius = 10;
            // The button is built directly instead of through ItemViewParts.CommandButton. It
            // therefore has no dynamic colour key and reports through the event instead of a
            // command.
            var delete = new Button { Text = Fonts.CircleDelete, FontFamily = "Icons", FontSize = 40, BackgroundColor = Color.Transparent, WidthRequest = 80 };
            delete.Clicked += (s, e) =>
            {
                CloseSwipePanel();
                OnDelete?.Invoke(this, BindingContext as NotaDePredareReadOnlyItemViewModel);
            };
            LeftChildren.Add(delete);
            LeftBackgroundColor = Color.IndianRed;
            Content = Rows(
                Text("Cantitate", "Cantitate: {0:0.00}", true),
                Text("GestiuneComanda", "Gestiune: {0}"),
                Text("DescriereComanda"));
        }
    }
}
