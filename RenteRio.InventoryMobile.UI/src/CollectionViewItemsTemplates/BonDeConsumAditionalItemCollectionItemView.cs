/*
 * Builds in code a rounded card for a consumption-voucher article, with four bound text rows and
 * one delete glyph in the left swipe panel. The glyph runs whatever command is held in this view's
 * DeleteCommand, with DeleteCommandParameter as its argument, because ItemViewParts binds the
 * button to these two properties of the view and not to the item.
 * BonDeConsumGeneralItemCollectionItemView derives from this class, so changes here alter both
 * cards.
 */
using System.Windows.Input;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using static RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates.ItemViewParts;

namespace RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates
{
    /// <summary>
    /// An article of an additional consumption voucher; swiping shows its delete button.
    /// </summary>
    public class BonDeConsumAditionalItemCollectionItemView : SwipeableCollectionItemView
    {
        /// <summary>
        /// The name passed must equal the CLR property name, because the button's binding uses it
        /// as a path on this view.
        /// </summary>
        public static readonly BindableProperty DeleteCommandProperty = Command<BonDeConsumAditionalItemCollectionItemView>(nameof(DeleteCommand));
        public static readonly BindableProperty DeleteCommandParameterProperty = Parameter<BonDeConsumAditionalItemCollectionItemView>(nameof(DeleteCommandParameter));

        public ICommand DeleteCommand { get => (ICommand)GetValue(DeleteCommandProperty); set => SetValue(DeleteCommandProperty, value); }
        public object DeleteCommandParameter { get => GetValue(DeleteCommandParameterProperty); set => SetValue(DeleteCommandParameterProperty, value); }

        public BonDeConsumAditionalItemCollectionItemView()
        {
            CornerRadius = 10;
            LeftChildren.Add(CommandButton(this, Fonts.CircleDelete, "SwipeButtonsDeleteForeground", DeleteCommandProperty, DeleteCommandParameterProperty));
            LeftBackgroundColor = Color.IndianRed;
            // The paths are strings resolved against the bound item, so a renamed item property
            // leaves its row empty. With 0.00, a Cantitate of 3.5 shows as Cantitate: 3.50.
            Content = Rows(
                Text("ArticleName", bold: true),
                Text("CodInternArticol", "Cod intern: {0}"),
                Text("Cantitate", "Cantitate: {0:0.00}"),
                Text("GestiuneDeLivrare", "Gestiune: {0}"));
        }
    }
}
