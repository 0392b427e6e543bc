/*
 * Builds in code the row views of the additional voucher page's grouped lists: article rows,
 * order-group headings and closing lines, and order-line rows. Each LoadDataTemplate call creates
 * a new view for an item. Article and order-line rows bind their commands to the nearest ancestor
 * whose binding context is a BonDeConsumNewAditionalViewModel, and they bind the command
 * parameters to fields of the row's own item.
 */
using RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Aditional;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Items;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri.BonuriDeConsum
{
    public partial class BonDeConsumNewAditionalView
    {
        /// <summary>
        /// This is a getter, so each binding gets its own RelativeBindingSource. The source walks
        /// up from the row to the first ancestor whose binding context is the voucher view model,
        /// which lets a row reach page commands while its own context stays the item.
        /// </summary>
        private static RelativeBindingSource VoucherContext => new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(BonDeConsumNewAditionalViewModel));

        /// <summary>
        /// Builds an article row: tapping it edits it, its swipe button deletes it; both commands
        /// take the article's code.
        /// </summary>
        private sealed class AditionalItemTemplateLoader
        {
            internal object[] parentValues;
            internal BonDeConsumNewAditionalView root;

            internal object LoadDataTemplate()
            {
                var view = new BonDeConsumAditionalItemCollectionItemView();
                view.SetBinding(BonDeConsumAditionalItemCollectionItemView.DeleteCommandProperty, new Binding(nameof(BonDeConsumNewAditionalViewModel.OnDeleteItemCommand), source: VoucherContext));
                // The parameter binds to the item's CodArticol rather than to the item, so both
                // the delete and the tap handlers receive the article code.
                view.SetBinding(BonDeConsumAditionalItemCollectionItemView.DeleteCommandParameterProperty, nameof(BonDeConsumItemAditionalViewModel.CodArticol));
                view.SetBinding(SwipeableCollectionItemView.TapCommandProperty, new Binding(nameof(BonDeConsumNewAditionalViewModel.OnItemSelectedCommand), source: VoucherContext));
                view.SetBinding(SwipeableCollectionItemView.TapCommandParameterProperty, nameof(BonDeConsumItemAditionalViewModel.CodArticol));
                return view;
            }
        }

        /// <summary>
        /// Builds the heading of an order's lines.
        /// </summary>
        private sealed class OrderGroupHeaderTemplateLoader
        {
            internal object[] parentValues;
            internal BonDeConsumNewAditionalView root;

            internal object LoadDataTemplate()
            {
                // InputTransparent makes the heading label pass touches through instead of
                // handling them.
                var label = new Label { Padding = new Thickness(5), BackgroundColor = Color.LightGray, InputTransparent = true, TextColor = Color.Black };
                label.SetBinding(Label.TextProperty, nameof(BonDeConsumItemAditionalGroupedLinieComandaViewModel.DescriereComanda));
                return label;
            }
        }

        /// <summary>
        /// Builds the line closing an order's lines.
        /// </summary>
        private sealed class OrderGroupFooterTemplateLoader
        {
            internal object[] parentValues;
            internal BonDeConsumNewAditionalView root;

            /// <summary>
            /// A gray Line shape 4 units high ends each order group, and it binds to nothing, so it
            /// shows the same for every group.
            /// </summary>
            internal object LoadDataTemplate() => new Line { BackgroundColor = Color.Gray, HeightRequest = 4 };
        }

        /// <summary>
        /// Builds an order line row; its swipe button deletes it, with the order line's code.
        /// </summary>
        private sealed class OrderItemTemplateLoader
        {
            internal object[] parentValues;
            internal BonDeConsumNewAditionalView root;

            internal object LoadDataTemplate()
            {
                var view = new BonDeConsumAditionalItemComandaCollectionItemView();
                // Order lines get only a delete command, keyed by CodLinieCmd, and this loader
                // binds no tap command for them.
                view.SetBinding(BonDeConsumAditionalItemComandaCollectionItemView.DeleteCommandProperty, new Binding(nameof(BonDeConsumNewAditionalViewModel.OnDeleteOrderItemCommand), source: VoucherContext));
                view.SetBinding(BonDeConsumAditionalItemComandaCollectionItemView.DeleteCommandParameterProperty, nameof(BonDeConsumItemAditionalLinieComandaViewModel.CodLinieCmd));
                return view;
            }
        }
    }
}
