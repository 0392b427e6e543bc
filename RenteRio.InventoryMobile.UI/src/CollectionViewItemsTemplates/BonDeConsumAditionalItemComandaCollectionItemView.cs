/*
 * Builds in code a rounded card for an order line taken into an additional consumption voucher. It
 * shows the article, its order, the voucher quantity and the ordered quantity, so both quantities
 * are visible side by side. Its only action is a delete glyph in the left swipe panel. The glyph
 * is bound to this view's DeleteCommand and DeleteCommandParameter, which the host of the list
 * must set on each item view.
 */
using System.Windows.Input;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using static RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates.ItemViewParts;

namespace RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates
{
    /// <summary>
    /// An order line taken into an additional consumption voucher; swiping shows its delete button.
    /// </summary>
    public class BonDeConsumAditionalItemComandaCollectionItemView : SwipeableCollectionItemView
    {
        /// <summary>
        /// Both properties are created as ICommand and object properties owned by this class. The
        /// string name must stay equal to the CLR property, because the button binds by it.
        /// </summary>
        public static readonly BindableProperty DeleteCommandProperty = Command<BonDeConsumAditionalItemComandaCollectionItemView>(nameof(DeleteCommand));
        public static readonly BindableProperty DeleteCommandParameterProperty = Parameter<BonDeConsumAditionalItemComandaCollectionItemView>(nameof(DeleteCommandParameter));

        public ICommand DeleteCommand { get => (ICommand)GetValue(DeleteCommandProperty); set => SetValue(DeleteCommandProperty, value); }
        public object DeleteCommandParameter { get => GetValue(DeleteCommandParameterProperty); set => SetValue(DeleteCommandParameterProperty, value); }

        public BonDeConsumAditionalItemComandaCollectionItemView()
        {
            CornerRadius = 10;
            LeftChildren.Add(CommandButton(this, Fonts.CircleDelete, "SwipeButtonsDeleteForeground", DeleteCommandProperty, DeleteCommandParameterProperty));
            LeftBackgroundColor = Color.IndianRed;
            // A Cantitate of 4 against a CantitateComanda of 10 renders as Cantitate: 4.00 and
            // Cantitate comandă: 10.00. A renamed item property shows nothing.
            Content = Rows(
                Text("ArticleName", bold: true),
                Text("ArticolCmd", "Comandă: {0}"),
                Text("Cantitate", "Cantitate: {0:0.00}"),
                Text("CantitateComanda", "Cantitate comandă: {0:0.00}"));
        }
    }
}
