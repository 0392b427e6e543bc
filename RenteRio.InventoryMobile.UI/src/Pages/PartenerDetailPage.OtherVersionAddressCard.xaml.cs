/*
 * Builds one partner address card in code and returns it. The card is a rounded frame holding a
 * badge, the address and locality lines beside a map button, and a row of tappable phone and email
 * labels. Text values bind to whichever address item becomes the card's BindingContext. The three
 * actions bind to commands on this page's BindingContext. Colors and styles are dynamic resources,
 * so a theme change restyles existing cards.
 */
namespace RenteRio.InventoryMobile.UI.Pages
{
	using global::Xamarin.Forms;

	public partial class PartenerDetailPage : global::RenteRio.XamarinForms.BaseContentPage
	{
		/// <summary>
		/// Builds one address card; the item bindings resolve against each address item set as
		/// BindingContext, while the commands resolve against this page.
		/// </summary>
		private View CreateAddressTemplateView()
		{
			var root = new Frame
			{
				Padding = new Thickness(15.0),
				CornerRadius = 8f,
				HasShadow = false
			};
			// A dynamic resource, rather than a fixed color, lets the card follow later changes to
			// the resource dictionary.
			root.SetDynamicResource(VisualElement.BackgroundColorProperty, "TitleBackgroundColor");

			var content = new StackLayout { Spacing = 5.0 };

			var headOfficeBadge = new Frame
			{
				Padding = new Thickness(5.0, 2.0),
				CornerRadius = 4f,
				HasShadow = false,
				HorizontalOptions = LayoutOptions.Start
			};
			headOfficeBadge.SetDynamicResource(VisualElement.BackgroundColorProperty, "Primary");
			// The badge is shown or hidden per card from the item's SediuSocial value.
			headOfficeBadge.SetBinding(VisualElement.IsVisibleProperty, new Binding("SediuSocial"));
			headOfficeBadge.Content = new Label
			{
				FontAttributes = FontAttributes.Bold,
				FontSize = 10.0,
				Text = "Sediu Social",
				TextColor = Color.White
			};
			content.Children.Add(headOfficeBadge);

			// Column 0 ("*") takes whatever width is left and column 1 ("Auto") fits the button.
			// For example, a 300-wide card minus 15 padding per side leaves 270, and 270 - 55 - 2
			// gives 213 for the address text.
			var addressGrid = new Grid
			{
				ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*, Auto"),
				ColumnSpacing = 2.0,
				VerticalOptions = LayoutOptions.Center
			};

			var addressStack = new StackLayout { Spacing = 2.0 };
			Grid.SetColumn(addressStack, 0);

			var addressLabel = new Label
			{
				FontAttributes = FontAttributes.Bold,
				FontSize = 16.0
			};
			addressLabel.SetBinding(Label.TextProperty, new Binding("Adresa"));
			addressLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");
			addressStack.Children.Add(addressLabel);

			var localityLabel = new Label { FontSize = 14.0 };
			localityLabel.SetDynamicResource(Label.TextColorProperty, "TitleSubTitleColor");
			// The two values are joined by the format, so "Brasov" and "BV" display as "Brasov -
			// BV".
			var localityBinding = new MultiBinding { StringFormat = "{0} - {1}" };
			localityBinding.Bindings.Add(new Binding("Localitate"));
			localityBinding.Bindings.Add(new Binding("SimbolJudet"));
			localityLabel.SetBinding(Label.TextProperty, localityBinding);
			addressStack.Children.Add(localityLabel);

			addressGrid.Children.Add(addressStack);

			var mapButton = new Button
			{
				Padding = new Thickness(0.0),
				CornerRadius = 8,
				Text = "\ud83d\uddfa\ufe0f",
				VerticalOptions = LayoutOptions.Start,
				WidthRequest = 55.0
			};
			Grid.SetColumn(mapButton, 1);
			// The command lives on the page's context, not the address item, so the source is
			// switched to the page; the parameter "." passes the whole address item to the map
			// command.
			mapButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.OpenMapCommand", source: this));
			mapButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
			mapButton.SetDynamicResource(VisualElement.StyleProperty, "PrimaryButton");
			addressGrid.Children.Add(mapButton);

			content.Children.Add(addressGrid);

			var contactStack = new StackLayout
			{
				Margin = new Thickness(0.0, 5.0, 0.0, 0.0),
				Orientation = StackOrientation.Horizontal,
				Spacing = 15.0
			};

			var phoneLabel = new Label { FontSize = 14.0 };
			// The format only adds a prefix glyph to the shown text. The command parameter below
			// binds the raw Telefon value, so the command receives the number without that prefix.
			phoneLabel.SetBinding(Label.TextProperty, new Binding("Telefon", stringFormat: "\ud83d\udcde {0}"));
			phoneLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");
			var phoneTap = new TapGestureRecognizer();
			// As with the map button, the source is the page, so this resolves the command on the
			// page's BindingContext rather than on the address item.
			phoneTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.CallPhoneCommand", source: this));
			phoneTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Telefon"));
			phoneLabel.GestureRecognizers.Add(phoneTap);
			contactStack.Children.Add(phoneLabel);

			var emailLabel = new Label { FontSize = 14.0 };
			emailLabel.SetBinding(Label.TextProperty, new Binding("Email", stringFormat: "\u2709\ufe0f {0}"));
			emailLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");
			var emailTap = new TapGestureRecognizer();
			// The email command is resolved on the page the same way, and its parameter is the
			// bare Email value, not the formatted label text.
			emailTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SendEmailCommand", source: this));
			emailTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Email"));
			emailLabel.GestureRecognizers.Add(emailTap);
			contactStack.Children.Add(emailLabel);

			content.Children.Add(contactStack);

			// The frame is returned unbound; each card gets its values only when an address item
			// is set as its BindingContext.
			root.Content = content;
			return root;
		}
	}
}
