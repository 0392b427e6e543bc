/*
 * Builds the card shown for each order in the consumption voucher page's collection view: a
 * dark-green rounded frame with a thin white bar on the left and two lines of text beside it. Both
 * text lines bind by property name to the item's binding context, using the order view model's
 * series, number and document date.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri
{
    public partial class BonDeConsumView : BaseContentPage, IBarcodeScanner, IHasCollectionView
    {
        private static DataTemplate CreateComandaTemplate()
        {
            // The factory lambda runs each time the template is realized, so every item gets its
            // own new views and none are shared between items.
            return new DataTemplate(() =>
            {
                // A white 4×20 bar, with a 10-unit right margin separating it from the text.
                var indicator = new BoxView
                {
                    Margin = new Thickness(0, 0, 10, 0),
                    BackgroundColor = Color.White,
                    HeightRequest = 20,
                    WidthRequest = 4
                };

                var titleLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 14,
                    TextColor = Color.White
                };
                // The MultiBinding has no converter, so StringFormat is what joins the two values:
                // series "AB" and number 15 give "COMANDĂ: AB 15".
                titleLabel.SetBinding(Label.TextProperty, new MultiBinding
                {
                    StringFormat = "COMANDĂ: {0} {1}",
                    Bindings =
                    {
                        new Binding(nameof(BonDeConsumBazaComandaViewModel.SerieDocument)),
                        new Binding(nameof(BonDeConsumBazaComandaViewModel.NumarDocument))
                    }
                });

                var dateLabel = new Label
                {
                    FontSize = 11,
                    TextColor = Color.FromRgb(165, 214, 167)
                };
                // The dd.MM.yyyy format pads day and month to two digits and shows a four-digit
                // year.
                dateLabel.SetBinding(Label.TextProperty, new Binding(nameof(BonDeConsumBazaComandaViewModel.DataDocument), stringFormat: "{0:dd.MM.yyyy}"));

                // Zero spacing keeps the date directly under the title.
                var textStack = new StackLayout
                {
                    Spacing = 0
                };
                textStack.Children.Add(titleLabel);
                textStack.Children.Add(dateLabel);

                var rowStack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.Center
                };
                rowStack.Children.Add(indicator);
                rowStack.Children.Add(textStack);

                // The top margin of 8 separates consecutive cards in the list.
                return new Frame
                {
                    Margin = new Thickness(4, 8, 4, 0),
                    Padding = new Thickness(12),
                    BackgroundColor = Color.FromRgb(27, 94, 32),
                    CornerRadius = 6f,
                    HasShadow = true,
                    Content = rowStack
                };
            });
        }
    }
}
