/*
 * Builds in code the modal page for one delivery line. The page shows the article name, the
 * ordered quantity, an entry for the accepted quantity, the list of serials and a row of three
 * command buttons. Every control binds by property name to the page's BindingContext, which is
 * expected to be a TalnorioDeliveryEditItemViewModel. The page itself holds no logic: the busy
 * state, the accepted quantity as text and the add, cancel and save actions all live on the view
 * model.
 */
using RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.ViewModels;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.Views
{
    /// <summary>
    /// Modal page editing one customised delivery line (TalnorioDeliveryEditItemViewModel): the
    /// accepted quantity and the serial rows.
    /// </summary>
    public class TalnorioDeliveryEditItemView : BaseContentPage
    {
        public TalnorioDeliveryEditItemView()
        {
            // A dynamic resource, so the background follows a change of the merged theme
            // dictionary without the page being rebuilt.
            SetDynamicResource(BackgroundColorProperty, "PageBackground");
            SetBinding(IsBusyProperty, nameof(TalnorioDeliveryEditItemViewModel.IsBusy));

            var title = new Label { FontSize = 18, FontAttributes = FontAttributes.Bold };
            title.SetBinding(Label.TextProperty, nameof(TalnorioDeliveryEditItemViewModel.ArticleName));

            var ordered = new Label();
            // The ordered quantity is always shown with two decimals; for example, 5 shows as
            // "Comandat: 5.00".
            ordered.SetBinding(Label.TextProperty, new Binding(nameof(TalnorioDeliveryEditItemViewModel.QuantityOrdered), stringFormat: "Comandat: {0:0.00}"));

            var quantity = new Entry { Keyboard = Keyboard.Numeric, Placeholder = "Cantitate acceptată" };
            // Bound to the view model's string form of the quantity rather than the decimal, so
            // whatever text is typed reaches the view model as text.
            quantity.SetBinding(Entry.TextProperty, nameof(TalnorioDeliveryEditItemViewModel.QuantityAcceptedString));

            // Each serial row gets its own item view built by the template factory.
            var serials = new CollectionView { ItemTemplate = new DataTemplate(() => new TalnorioDeliverySerialRowCollectionItemView()) };
            serials.SetBinding(ItemsView.ItemsSourceProperty, nameof(TalnorioDeliveryEditItemViewModel.Serials));

            var buttons = new Grid { ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition(), new ColumnDefinition() } };
            // Buttons are placed left to right in columns 0 to 2, all in row 0 of the button grid.
            buttons.Children.Add(CommandButton("Adaugă serie", nameof(TalnorioDeliveryEditItemViewModel.AddSerialCommand)), 0, 0);
            buttons.Children.Add(CommandButton("Renunță", nameof(TalnorioDeliveryEditItemViewModel.CloseCommand)), 1, 0);
            buttons.Children.Add(CommandButton("Salvează", nameof(TalnorioDeliveryEditItemViewModel.SaveCommand)), 2, 0);

            // Row 3 is the only star-sized row, so the serial list takes all the height left over
            // by the four auto-sized rows.
            var layout = new Grid { Padding = new Thickness(10), RowDefinitions = { new RowDefinition { Height = GridLength.Auto }, new RowDefinition { Height = GridLength.Auto }, new RowDefinition { Height = GridLength.Auto }, new RowDefinition(), new RowDefinition { Height = GridLength.Auto } } };
            layout.Children.Add(title, 0, 0);
            layout.Children.Add(ordered, 0, 1);
            layout.Children.Add(quantity, 0, 2);
            layout.Children.Add(serials, 0, 3);
            layout.Children.Add(buttons, 0, 4);
            Content = layout;
        }

        /// <summary>
        /// The command is bound by path, so the button's enabled state follows the bound command's
        /// CanExecute.
        /// </summary>
        private static Button CommandButton(string text, string command)
        {
            var button = new Button { Text = text };
            button.SetBinding(Button.CommandProperty, command);
            return button;
        }
    }
}
