/*
 * Builds in code a rounded card for a transfer line, showing the article, internal code, quantity
 * and description. A delete glyph sits in the left swipe panel on IndianRed. The glyph runs this
 * view's DeleteCommand with DeleteCommandParameter, so the host list must set both on each item
 * view.
 */
using System.Windows.Input;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using static RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates.ItemViewParts;

namespace RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates
{
    /// <summary>
    /// A transfer line; swiping shows its delete button.
    /// </summary>
    public class TransferItemCollectionItemView : SwipeableCollectionItemView
    {
        /// <summary>
        /// The name must stay equal to the CLR property name, because the button binds to this view
        /// by that name.
        /// </summary>
        public static readonly BindableProperty DeleteCommandProperty = Command<TransferItemCollectionItemView>(nameof(DeleteCommand));
        public static readonly BindableProperty DeleteCommandParameterProperty = Parameter<TransferItemCollectionItemView>(nameof(DeleteCommandParameter));

        public ICommand DeleteCommand { get => (ICommand)GetValue(DeleteCommandProperty); set => SetValue(DeleteCommandProperty, value); }
        public object DeleteCommandParameter { get => GetValue(DeleteCommandParameterProperty); set => SetValue(DeleteCommandParameterProperty, value); }

        public TransferItemCollectionItemView()
        {
            CornerRadius = 10;
            LeftChildren.Add(CommandButton(this, Fonts.CircleDelete, "SwipeButtonsDeleteForeground", DeleteCommandProperty, DeleteCommandParameterProperty));
            LeftBackgroundColor = Color.IndianRed;
            // The first row binds Articol, not ArticleName as the voucher cards do, so the bound
            // item must expose Articol or the row stays empty.
            Content = Rows(
                Text("Articol", bold: true),
                Text("CodInternArticol", "Cod intern: {0}"),
                Text("Cantitate", "Cantitate: {0:0.00}"),
                Text("DescriereComanda"));
        }
    }
}
