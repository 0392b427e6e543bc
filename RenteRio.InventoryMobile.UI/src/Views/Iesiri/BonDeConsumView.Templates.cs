using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri
{
    public partial class BonDeConsumView
    {
        /// <summary>
        /// Builds an order card of the base voucher's list.
        /// </summary>
        private sealed class ComandaTemplateLoader
        {
            internal object[] parentValues;
            internal BonDeConsumView root;

            internal object LoadDataTemplate() => CreateComandaTemplate().CreateContent();
        }

        /// <summary>
        /// Builds a finished-product row: its name, quantity and what is left to consume. Tapping
        /// it edits the product's quantity.
        /// </summary>
        private sealed class GroupedItemTemplateLoader
        {
            internal object[] parentValues;
            internal BonDeConsumView root;

            internal object LoadDataTemplate()
            {
                return Card(Color.LightYellow, nameof(BonDeConsumNewBazaViewModel.OnMainItemSelectedCommand),
                    Line(nameof(BonDeConsumBazaGroupedItemViewModel.ArticleName), null, true),
                    Line(nameof(BonDeConsumBazaGroupedItemViewModel.Cantitate), "Cantitate: {0:0.00}", false),
                    Line(nameof(BonDeConsumBazaGroupedItemViewModel.CantDiff), "Rest: {0:0.00}", false));
            }
        }

        /// <summary>
        /// Builds a material row: its name, quantity and delivery warehouse. Tapping it edits the
        /// material's quantity.
        /// </summary>
        private sealed class ItemTemplateLoader
        {
            internal object[] parentValues;
            internal BonDeConsumView root;

            internal object LoadDataTemplate()
            {
                return Card(Color.White, nameof(BonDeConsumNewBazaViewModel.OnItemSelectedCommand),
                    Line(nameof(BonDeConsumBazaItemViewModel.ArticleName), null, true),
                    Line(nameof(BonDeConsumBazaItemViewModel.Cantitate), "Cantitate: {0:0.00}", false),
                    Line(nameof(BonDeConsumBazaItemViewModel.GestiuneDeLivrare), "Gestiune: {0}", false));
            }
        }

        private static Label Line(string path, string format, bool bold)
        {
            var label = new Label { InputTransparent = true, TextColor = Color.Black, FontAttributes = bold ? FontAttributes.Bold : FontAttributes.None };
            label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: format));
            return label;
        }

        /// <summary>
        /// A card whose tap runs the voucher view model's command with the row's Id.
        /// </summary>
        private static View Card(Color background, string command, params View[] lines)
        {
            var stack = new StackLayout { Spacing = 2 };
            foreach (var line in lines)
                stack.Children.Add(line);

            var frame = new Frame { Margin = new Thickness(4, 2), Padding = new Thickness(10), BackgroundColor = background, CornerRadius = 6, HasShadow = false, Content = stack };
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(command, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(BonDeConsumNewBazaViewModel))));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, "Id");
            frame.GestureRecognizers.Add(tap);
            return frame;
        }
    }
}
