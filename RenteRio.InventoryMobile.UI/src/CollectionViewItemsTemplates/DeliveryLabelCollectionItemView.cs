/*
 * Builds in code a rounded card for a printed delivery label, showing the article, customer,
 * description and print time. A printer glyph sits in the left swipe panel on light grey. The
 * glyph runs this view's PrintCommand with PrintCommandParameter, and the list hosting the card
 * must set both.
 */
using System.Windows.Input;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using static RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates.ItemViewParts;

namespace RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates
{
    /// <summary>
    /// A delivery label; swiping shows its print button.
    /// </summary>
    public class DeliveryLabelCollectionItemView : SwipeableCollectionItemView
    {
        public static readonly BindableProperty PrintCommandProperty = Command<DeliveryLabelCollectionItemView>(nameof(PrintCommand));
        public static readonly BindableProperty PrintCommandParameterProperty = Parameter<DeliveryLabelCollectionItemView>(nameof(PrintCommandParameter));

        public ICommand PrintCommand { get => (ICommand)GetValue(PrintCommandProperty); set => SetValue(PrintCommandProperty, value); }
        public object PrintCommandParameter { get => GetValue(PrintCommandParameterProperty); set => SetValue(PrintCommandParameterProperty, value); }

        public DeliveryLabelCollectionItemView()
        {
            CornerRadius = 10;
            // The colour key Foreground is applied as a dynamic resource, so the glyph follows
            // resource changes at run time.
            LeftChildren.Add(CommandButton(this, Fonts.Printer, "Foreground", PrintCommandProperty, PrintCommandParameterProperty));
            LeftBackgroundColor = Color.LightGray;
            // The PrintedAt format shows the day and month with two digits each, then the year,
            // and the time in 24-hour hours and minutes.
            Content = Rows(
                Text("ArticleName", bold: true),
                Text("CustomerName"),
                Text("LabelDescription"),
                Text("PrintedAt", "Listată: {0:dd.MM.yyyy HH:mm}"));
        }
    }
}
