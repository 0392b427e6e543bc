/*
 * Builds in code a rounded card for a cashing, showing the client, document number, date and a
 * bold value. A printer glyph sits in the left swipe panel. The glyph runs this view's
 * PrintCommand with PrintCommandParameter.
 */
using System.Windows.Input;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using static RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates.ItemViewParts;

namespace RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates
{
    /// <summary>
    /// A cashing (receipt); swiping shows its print button.
    /// </summary>
    public class IncasareCollectionItemView : SwipeableCollectionItemView
    {
        /// <summary>
        /// Both properties default to null, so the button does nothing when pressed until the host
        /// sets PrintCommand.
        /// </summary>
        public static readonly BindableProperty PrintCommandProperty = Command<IncasareCollectionItemView>(nameof(PrintCommand));
        public static readonly BindableProperty PrintCommandParameterProperty = Parameter<IncasareCollectionItemView>(nameof(PrintCommandParameter));

        public ICommand PrintCommand { get => (ICommand)GetValue(PrintCommandProperty); set => SetValue(PrintCommandProperty, value); }
        public object PrintCommandParameter { get => GetValue(PrintCommandParameterProperty); set => SetValue(PrintCommandParameterProperty, value); }

        public IncasareCollectionItemView()
        {
            CornerRadius = 10;
            LeftChildren.Add(CommandButton(this, Fonts.Printer, "Foreground", PrintCommandProperty, PrintCommandParameterProperty));
            LeftBackgroundColor = Color.LightGray;
            // A ValDoc of 250 shows as Valoare: 250.00 under N2. DataDoc shows only the date part,
            // as day.month.year.
            Content = Rows(
                Text("DenumireClient", bold: true),
                Text("NrDoc", "Document: {0}"),
                Text("DataDoc", "Data: {0:dd.MM.yyyy}"),
                Text("ValDoc", "Valoare: {0:N2}", true));
        }
    }
}
