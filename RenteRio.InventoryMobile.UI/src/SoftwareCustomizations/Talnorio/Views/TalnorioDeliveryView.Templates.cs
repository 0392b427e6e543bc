/*
 * Supplies the item template for the delivery line list as a nested builder class of the delivery
 * page. LoadDataTemplate makes a rounded frame whose background follows the line's status and
 * whose border marks the line edited last. Inside it is a grid of labels whose text colour also
 * follows the status. All three colours come from converters looked up by key in the resources of
 * root, so root must be set and those keys present before the template is used. A tap on the frame
 * runs the selection command of the nearest ancestor TalnorioDeliveryViewModel, with the line's
 * Cod as the parameter.
 */
using RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.ViewModels;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.Views
{
    public partial class TalnorioDeliveryView
    {
        /// <summary>
        /// Builds a delivery line card: codes, name, ordered and accepted quantities, unit and
        /// delivery date, coloured by the line's status (the converters in the page's resources).
        /// Tapping it opens the line's editor with the line's code.
        /// </summary>
        private sealed class km
        {
            internal object[] parentValues;
            /// <summary>
            /// The page whose resources hold the converters; Converter reads through it on every
            /// lookup.
            /// </summary>
            internal TalnorioDeliveryView root;

            internal object LoadDataTemplate()
            {
                var frame = new Frame { Padding = new Thickness(8), CornerRadius = 8 };
                frame.SetBinding(VisualElement.BackgroundColorProperty, new Binding(nameof(TalnorioDeliveryRowItemViewModel.Status), converter: Converter("DeliveryLineBackgroundColorConverter")));
                frame.SetBinding(Frame.BorderColorProperty, new Binding(nameof(TalnorioDeliveryRowItemViewModel.IsLastEditedItem), converter: Converter("DeliveryLineSelectedBorderColorConverter")));

                var tap = new TapGestureRecognizer();
                // Looked up through the ancestor binding context, because the frame's own context
                // is the line and not the page's view model.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(TalnorioDeliveryViewModel.OnItemSelectedCommand),
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(TalnorioDeliveryViewModel))));
                // The line's code, not the line object, is what the selection command receives.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, nameof(TalnorioDeliveryRowItemViewModel.Cod));
                frame.GestureRecognizers.Add(tap);

                // Input-transparent, like each label, so touches fall through to the frame's tap
                // recognizer.
                var grid = new Grid { InputTransparent = true };
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.Children.Add(Text(nameof(TalnorioDeliveryRowItemViewModel.InternalCode), "Cod Intern: {0}", false), 0, 0);
                grid.Children.Add(Text(nameof(TalnorioDeliveryRowItemViewModel.ExternalCode), "Extern: {0}", false), 1, 0);
                var name = Text(nameof(TalnorioDeliveryRowItemViewModel.ArticleName), null, true);
                grid.Children.Add(name, 0, 1);
                // The name spans all three columns, so a long name is not squeezed into the first
                // column.
                Grid.SetColumnSpan(name, 3);
                // The quantities shown are the secondary-unit ones, matching the UmSecundara label
                // beside them. The "0.##" format drops trailing zeros; for example, 2.50 shows as
                // 2.5 and 3.00 as 3.
                grid.Children.Add(Text(nameof(TalnorioDeliveryRowItemViewModel.QuantityOrderedComanda), "Comandat: {0:0.##}", false), 0, 2);
                grid.Children.Add(Text(nameof(TalnorioDeliveryRowItemViewModel.UmSecundara), "UM: {0}", false), 1, 2);
                grid.Children.Add(Text(nameof(TalnorioDeliveryRowItemViewModel.QuantityAcceptedBaseOfParity), "Acceptat: {0:0.##}", true), 2, 2);
                // Only the day part of the delivery time is shown.
                var date = Text(nameof(TalnorioDeliveryRowItemViewModel.DeliveryTime), "Termen de livrare: {0:dd.MM.yyyy}", false);
                grid.Children.Add(date, 0, 3);
                Grid.SetColumnSpan(date, 3);

                frame.Content = grid;
                return frame;
            }

            private Label Text(string path, string format, bool bold)
            {
                var label = new Label { InputTransparent = true, FontAttributes = bold ? FontAttributes.Bold : FontAttributes.None };
                label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: format));
                // Every label shares the status-driven text colour, so the whole card changes
                // colour together.
                label.SetBinding(Label.TextColorProperty, new Binding(nameof(TalnorioDeliveryRowItemViewModel.Status), converter: Converter("DeliveryLineForegroundConverter")));
                return label;
            }

            /// <summary>
            /// Each key must name an IValueConverter in root's resources for the cast to succeed.
            /// </summary>
            private IValueConverter Converter(string key) => (IValueConverter)root.Resources[key];
        }
    }
}
