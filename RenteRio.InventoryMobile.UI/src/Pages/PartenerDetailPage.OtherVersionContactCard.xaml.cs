/*
 * Builds the visual tree for one contact card in code: a rounded Frame containing a grid with the
 * contact's full name, job title and a row of tappable phone and email labels. Taps invoke
 * commands taken from the BindingContext of an element named "self", which FindByName locates in
 * the name scopes of parentValues when the template is loaded.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
namespace RenteRio.InventoryMobile.UI.Pages {
    public partial class PartenerDetailPage : RenteRio.XamarinForms.BaseContentPage {
        
        private sealed partial class ContactCardTemplate {
            
            internal object LoadDataTemplate() {
                var card = new Frame();
                // Gives each generated card its own name scope so names registered inside one card
                // stay separate from other cards and from the page.
                NameScope.SetNameScope(card, new NameScope());
                card.Padding = new Thickness(15d);
                // Dynamic resources are looked up by key and follow later changes to the resource
                // dictionary, unlike a fixed color.
                card.SetDynamicResource(VisualElement.BackgroundColorProperty, "TitleBackgroundColor");
                card.CornerRadius = 8f;
                card.HasShadow = false;

                var grid = new Grid();
                // Every child below is placed in column 1 and rows 0 to 2 in order: name,
                // function, then the contact row.
                grid.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto,*");
                grid.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto,Auto,Auto");

                var nameLabel = new Label();
                Grid.SetRow(nameLabel, 0);
                Grid.SetColumn(nameLabel, 1);
                nameLabel.FontAttributes = FontAttributes.Bold;
                nameLabel.FontSize = 16d;
                nameLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");
                // Joins first and last name with a space; for example Prenume "Ana" and Nume "Pop"
                // display as "Ana Pop".
                nameLabel.SetBinding(Label.TextProperty, new MultiBinding {
                    StringFormat = "{0} {1}",
                    Bindings = {
                        new Binding("Prenume"),
                        new Binding("Nume")
                    }
                });
                grid.Children.Add(nameLabel);

                var functionLabel = new Label();
                Grid.SetRow(functionLabel, 1);
                Grid.SetColumn(functionLabel, 1);
                functionLabel.FontSize = 14d;
                functionLabel.SetBinding(Label.TextProperty, new Binding("Functie"));
                functionLabel.SetDynamicResource(Label.TextColorProperty, "TitleSubTitleColor");
                grid.Children.Add(functionLabel);

                var contactStack = new StackLayout();
                Grid.SetRow(contactStack, 2);
                Grid.SetColumn(contactStack, 1);
                contactStack.Margin = new Thickness(0d, 5d, 0d, 0d);
                contactStack.Orientation = StackOrientation.Horizontal;
                contactStack.Spacing = 15d;

                var phoneLabel = new Label();
                phoneLabel.FontSize = 13d;
                phoneLabel.SetBinding(Label.TextProperty, new Binding("Telefon", stringFormat: "📞 {0}"));
                phoneLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");
                var phoneTap = new TapGestureRecognizer();
                // The command comes from the element named "self", not from the card's own binding
                // context, which is the contact item. That element is resolved once, at this call,
                // not each time the card is tapped.
                phoneTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.CallPhoneCommand", source: FindByName("self")));
                // The parameter is the raw Telefon value, without the icon prefix added by the
                // display format.
                phoneTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Telefon"));
                phoneLabel.GestureRecognizers.Add(phoneTap);
                contactStack.Children.Add(phoneLabel);

                var emailLabel = new Label();
                emailLabel.FontSize = 13d;
                emailLabel.SetBinding(Label.TextProperty, new Binding("Email", stringFormat: "✉\uFE0F {0}"));
                emailLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");
                var emailTap = new TapGestureRecognizer();
                emailTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SendEmailCommand", source: FindByName("self")));
                emailTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Email"));
                emailLabel.GestureRecognizers.Add(emailTap);
                contactStack.Children.Add(emailLabel);

                grid.Children.Add(contactStack);
                card.Content = grid;
                return card;
            }

            /// <summary>
            /// Walks parentValues in order and returns the first non-null match. It skips values
            /// that are not BindableObjects or have no name scope, and returns null when nothing
            /// matches.
            /// </summary>
            private object FindByName(string name) {
                foreach (var value in parentValues) {
                    if (value is BindableObject bindable && NameScope.GetNameScope(bindable) is INameScope scope) {
                        var found = scope.FindByName(name);
                        if (found != null)
                            return found;
                    }
                }
                return null;
            }
        }
    }
}
