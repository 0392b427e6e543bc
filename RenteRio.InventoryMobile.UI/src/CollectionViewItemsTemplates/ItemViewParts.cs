using System.Windows.Input;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates
{
    /// <summary>
    /// The pieces the code-built list items share: a bound label, a glyph button bound to a command
    /// property of the item view, and the bindable command properties themselves.
    /// </summary>
    internal static class ItemViewParts
    {
        public static Label Text(string path, string format = null, bool bold = false, double fontSize = 14)
        {
            var label = new Label { FontSize = fontSize, InputTransparent = true, TextColor = Color.Black };
            if (bold)
                label.FontAttributes = FontAttributes.Bold;
            label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: format));
            return label;
        }

        /// <summary>
        /// A button showing an icon glyph that runs the command held by the item view's
        /// commandProperty, with the parameter held by its parameterProperty.
        /// </summary>
        public static Button CommandButton(BindableObject owner, string glyph, string colorKey, BindableProperty commandProperty, BindableProperty parameterProperty)
        {
            var button = new Button { Text = glyph, FontFamily = "Icons", FontSize = 40, BackgroundColor = Color.Transparent, WidthRequest = 80 };
            button.SetDynamicResource(Button.TextColorProperty, colorKey);
            button.SetBinding(Button.CommandProperty, new Binding(commandProperty.PropertyName, source: owner));
            button.SetBinding(Button.CommandParameterProperty, new Binding(parameterProperty.PropertyName, source: owner));
            return button;
        }

        public static BindableProperty Command<TOwner>(string name)
        {
            return BindableProperty.Create(name, typeof(ICommand), typeof(TOwner));
        }

        public static BindableProperty Parameter<TOwner>(string name)
        {
            return BindableProperty.Create(name, typeof(object), typeof(TOwner));
        }

        /// <summary>
        /// A padded grid of rows holding the given views, one per row.
        /// </summary>
        public static Grid Rows(params View[] views)
        {
            var grid = new Grid { Padding = new Thickness(8), RowSpacing = 2 };
            for (int i = 0; i < views.Length; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                Grid.SetRow(views[i], i);
                grid.Children.Add(views[i]);
            }
            return grid;
        }
    }
}
