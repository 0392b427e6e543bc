/*
 * Builds the item template for a partner's addresses: a read-only registered-office checkbox, then
 * address, phone and email labels stacked vertically, with phone and email hidden when their text
 * is null or empty.
 */
#pragma warning disable CA1416 // Validate platform compatibility
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri.Adrese;
using RenteRio.XamarinForms;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Pages
{
    public partial class PartenerDetailPage : BaseContentPage
    {
        DataTemplate CreateAdresaTemplate()
        {
            // The factory runs once per displayed item, so each item gets its own controls bound
            // to that item's context.
            return new DataTemplate(() =>
            {
                // Disabled so the flag only displays and cannot be toggled.
                var sediuSocial = new CheckBox { IsEnabled = false };
                sediuSocial.SetBinding(CheckBox.IsCheckedProperty, nameof(WMAdresaPartener.SediuSocial));

                var adresa = new Label();
                adresa.SetBinding(Label.TextProperty, nameof(WMAdresaPartener.Adresa));

                var telefon = new Label();
                telefon.SetBinding(Label.TextProperty, nameof(WMAdresaPartener.Telefon));
                // A second binding on the same property drives visibility, so an empty Telefon
                // hides the label and frees its space in the stack.
                telefon.SetBinding(IsVisibleProperty, nameof(WMAdresaPartener.Telefon), converter: new IsNotNullOrEmptyConverter());

                var email = new Label();
                email.SetBinding(Label.TextProperty, nameof(WMAdresaPartener.Email));
                email.SetBinding(IsVisibleProperty, nameof(WMAdresaPartener.Email), converter: new IsNotNullOrEmptyConverter());

                // Child order sets the top-to-bottom display order.
                return new StackLayout
                {
                    Children =
                    {
                        sediuSocial,
                        adresa,
                        telefon,
                        email
                    }
                };
            });
        }
    }
}
#pragma warning restore CA1416 // Validate platform compatibility
