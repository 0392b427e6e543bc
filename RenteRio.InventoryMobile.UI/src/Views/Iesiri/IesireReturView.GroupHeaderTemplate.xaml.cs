/*
 * Builds in code a DataTemplate whose item view is a three-row grid showing internal code,
 * external code, article name, total quantity and price, plus an icon button that adds a new
 * record for that item. Background and label text colours follow the item's IsLastEditedGroup
 * value through two converters looked up by key. The button's command comes from the nearest
 * ancestor whose binding context is an IesiriReturViewModel, and the item's Id is passed as the
 * command parameter.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri;
using RenteRio.Mobitools.Services.Abstractions;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri;

public partial class IesireReturView : BaseContentPage, IBarcodeScanner, RenteRio.XamarinForms.UI.Interfaces.IHasCollectionView
{
    private DataTemplate CreateGroupedItemTemplate()
    {
        // The factory runs each time the list creates an item view, so every item gets its own
        // grid and labels, and both converter lookups repeat each time.
        return new DataTemplate(() =>
        {
            var grid = new Grid { Padding = new Thickness(4) };
            grid.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("IsLastEditedGroup", converter: GetConverter("IesireReturGroupSelectedBackgroundColor")));
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            // The fixed 50-unit third column holds the add button, and the first two columns split
            // the remaining width equally.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var foregroundConverter = GetConverter("IesireReturGroupSelectedForegroundColor");

            var internalCodeLabel = CreateItemLabel("InternalCode", "Cod Intern: {0}", false, foregroundConverter);
            Grid.SetRow(internalCodeLabel, 0);
            grid.Children.Add(internalCodeLabel);

            var externalCodeLabel = CreateItemLabel("ExternalCode", "Cod extern: {0}", false, foregroundConverter);
            Grid.SetRow(externalCodeLabel, 0);
            Grid.SetColumn(externalCodeLabel, 1);
            // Spanning columns 1 and 2 is possible because the button only starts at row 1,
            // leaving row 0 of the last column free.
            Grid.SetColumnSpan(externalCodeLabel, 2);
            grid.Children.Add(externalCodeLabel);

            var articleNameLabel = CreateItemLabel("ArticleName", null, true, foregroundConverter);
            Grid.SetRow(articleNameLabel, 1);
            Grid.SetColumnSpan(articleNameLabel, 2);
            grid.Children.Add(articleNameLabel);

            // The format keeps two decimals, so a quantity of 3 shows as "Cant.: 3.00".
            var quantityLabel = CreateItemLabel("CantitateTotala", "Cant.: {0:0.00}", false, foregroundConverter);
            Grid.SetRow(quantityLabel, 2);
            grid.Children.Add(quantityLabel);

            var priceLabel = CreateItemLabel("Pret", "Pret: {0:0.00}", true, foregroundConverter);
            Grid.SetRow(priceLabel, 2);
            Grid.SetColumn(priceLabel, 1);
            grid.Children.Add(priceLabel);

            var addButton = new Button
            {
                FontFamily = "Icons",
                FontSize = 32,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Text = RenteRio.XamarinForms.Fonts.CirclePlus
            };
            Grid.SetRow(addButton, 1);
            // Spanning rows 1 and 2 places the button beside the article name and the quantity and
            // price line.
            Grid.SetRowSpan(addButton, 2);
            Grid.SetColumn(addButton, 2);
            addButton.SetDynamicResource(VisualElement.BackgroundColorProperty, "DialogButtonBackground");
            addButton.SetDynamicResource(Button.TextColorProperty, "DialogButtonForeground");
            addButton.SetBinding(Button.CommandProperty,
                new Binding("AddNewRecordCommand",
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(IesiriReturViewModel))));
            addButton.SetBinding(Button.CommandParameterProperty, new Binding("Id"));
            grid.Children.Add(addButton);

            return grid;
        });
    }

    private static Label CreateItemLabel(string path, string stringFormat, bool bold, IValueConverter foregroundConverter)
    {
        // The label passes input through to the elements behind it.
        var label = new Label { InputTransparent = true };
        if (bold)
            label.FontAttributes = FontAttributes.Bold;
        label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: stringFormat));
        label.SetBinding(Label.TextColorProperty, new Binding("IsLastEditedGroup", converter: foregroundConverter));
        return label;
    }

    private IValueConverter GetConverter(string key)
    {
        // A converter in the page's resources wins over one in the application's resources under
        // the same key, and an entry that is not an IValueConverter makes the cast throw.
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return (IValueConverter)value;
        return (IValueConverter)Application.Current.Resources[key];
    }
}
