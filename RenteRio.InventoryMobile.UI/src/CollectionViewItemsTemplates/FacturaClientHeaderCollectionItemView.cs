/*
 * Builds in code a rounded card for a customer invoice with two swipe actions: print in the left
 * panel and cashing in the right. Each button is bound to its own command and parameter pair on
 * this view, so the host can give print and cashing different commands and arguments. The last
 * row, the remaining amount, is bold so that it stands apart from the total above it.
 */
using System.Windows.Input;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using static RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates.ItemViewParts;

namespace RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates
{
    /// <summary>
    /// An invoice of a customer: swiping shows its print and cashing buttons.
    /// </summary>
    public class FacturaClientHeaderCollectionItemView : SwipeableCollectionItemView
    {
        public static readonly BindableProperty PrintCommandProperty = Command<FacturaClientHeaderCollectionItemView>(nameof(PrintCommand));
        public static readonly BindableProperty PrintCommandParameterProperty = Parameter<FacturaClientHeaderCollectionItemView>(nameof(PrintCommandParameter));

        public ICommand PrintCommand { get => (ICommand)GetValue(PrintCommandProperty); set => SetValue(PrintCommandProperty, value); }
        public object PrintCommandParameter { get => GetValue(PrintCommandParameterProperty); set => SetValue(PrintCommandParameterProperty, value); }

        /// <summary>
        /// This is the second command pair, separate from the print pair. Its defaults are null, so
        /// the cashing button does nothing until CashingCommand is set.
        /// </summary>
        public static readonly BindableProperty CashingCommandProperty = Command<FacturaClientHeaderCollectionItemView>(nameof(CashingCommand));
        public static readonly BindableProperty CashingCommandParameterProperty = Parameter<FacturaClientHeaderCollectionItemView>(nameof(CashingCommandParameter));

        public ICommand CashingCommand { get => (ICommand)GetValue(CashingCommandProperty); set => SetValue(CashingCommandProperty, value); }
        public object CashingCommandParameter { get => GetValue(CashingCommandParameterProperty); set => SetValue(CashingCommandParameterProperty, value); }

        public FacturaClientHeaderCollectionItemView()
        {
            CornerRadius = 10;
            LeftBackgroundColor = Color.LightGray;
            LeftChildren.Add(CommandButton(this, Fonts.Printer, "Foreground", PrintCommandProperty, PrintCommandParameterProperty));
            // Only LeftBackgroundColor is set in this constructor, so the cashing panel keeps the
            // base view's default background.
            RightChildren.Add(CommandButton(this, Fonts.CirclePlus, "Foreground", CashingCommandProperty, CashingCommandParameterProperty));
            // N2 groups thousands and keeps two decimals; under an English culture, a RestDePlata
            // of 1234.5 shows as Rest de plată: 1,234.50.
            Content = Rows(
                Text("Client", bold: true),
                Text("SerieFactura", "Factura: {0}"),
                Text("DataDocument", "Data: {0:dd.MM.yyyy}"),
                Text("Total", "Total: {0:N2}"),
                Text("RestDePlata", "Rest de plată: {0:N2}", true));
        }
    }
}
