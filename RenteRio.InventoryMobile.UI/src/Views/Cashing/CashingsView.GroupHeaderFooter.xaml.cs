/*
 * Builds, in code, the header and footer views that frame each group of the cashings list as one
 * pale-yellow card. The header labels the group, and the footer closes it with rounded bottom
 * corners.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Cashing; 
using RenteRio.InventoryMobile.UI.ViewModels; 
using Xamarin.Forms; 
using Xamarin.Forms.Xaml; 
using Xamarin.CommunityToolkit.Effects;
using RenteRio.XamarinForms; 
using RenteRio.XamarinForms.UI.Interfaces;

namespace RenteRio.InventoryMobile.UI.Views.Cashing
{
    public partial class CashingsView : BaseContentPage, IHasCollectionView
    {
        // Group heading: description and amount on a pale-yellow band.
        private static View CreateGroupHeaderView()
        {
            var label = new Label
            {
                FontAttributes = FontAttributes.Italic,
                FontSize = 12,
                InputTransparent = true
            };
            // The text comes from the group's binding context; for example, Descriere "Chirie" and
            // Valoare 12.5 show as "Chirie  12.50 RON".
            label.SetBinding(Label.TextProperty, new MultiBinding
            {
                StringFormat = "{0}  {1:0.00} RON",
                Bindings =
                {
                    new Binding("Descriere"),
                    new Binding("Valoare")
                }
            });

            var content = new Grid
            {
                Padding = new Thickness(8, 0, 8, 0),
                BackgroundColor = Color.LightYellow
            };
            content.Children.Add(label);

            // The outer 10-unit horizontal padding matches the footer's, so the header band and
            // the footer strip line up.
            var container = new Grid
            {
                Padding = new Thickness(10, 0, 10, 0)
            };
            container.Children.Add(content);
            return container;
        }

        // Group closing: pale-yellow strip with rounded bottom corners.
        private static View CreateGroupFooterView()
        {
            var bar = new Grid
            {
                BackgroundColor = Color.LightYellow,
                HeightRequest = 10
            };
            // Only the bottom corners are rounded (bottom-left and bottom-right 8), so the strip
            // closes the group without rounding where the items sit above.
            bar.SetValue(CornerRadiusEffect.CornerRadiusProperty, new CornerRadius(0, 0, 8, 8));

            // The extra bottom padding of 5 leaves a gap before the next group's header.
            var container = new Grid
            {
                Padding = new Thickness(10, 0, 10, 5)
            };
            container.Children.Add(bar);
            return container;
        }
    }
}
