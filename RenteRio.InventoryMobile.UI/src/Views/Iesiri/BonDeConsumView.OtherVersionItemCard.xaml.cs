/*
 * Code-behind for the BonDeConsumView page: it gives the page's view model the collection view,
 * turns the back button into a save request, and builds in code a tappable card for one line item.
 * The card's labels bind to the item itself, while its tap binds to a command on the nearest
 * ancestor whose binding context is a BonDeConsumNewBazaViewModel.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BonDeConsumView : BaseContentPage, IBarcodeScanner, IHasCollectionView
{
    /// <summary>
    /// This is a direct cast, so any other BindingContext type throws InvalidCastException, and a
    /// null BindingContext yields null.
    /// </summary>
    private BonDeConsumNewBazaViewModel ViewModel => (BonDeConsumNewBazaViewModel)BindingContext;

    protected override void OnViewModelSet(object viewModel)
    {
        base.OnViewModelSet(viewModel);

        // The collection view is passed only after base handling has run, and this line needs
        // BindingContext to already hold the view model.
        ViewModel.SetCollectionView(BonHeaderCollectionView);
    }

    protected override bool OnBackButtonPressed()
    {
        // If the command is null, nothing runs. The back press is still consumed.
        ViewModel.InitiateSaveCommand?.Execute(true);
        // Returning true cancels Xamarin.Forms' default back navigation, so leaving the page is
        // left to the save command.
        return true;
    }

    private static View LoadBonItemTemplate()
    {
        var card = new Frame
        {
            Margin = new Thickness(12, 2, 4, 2),
            Padding = new Thickness(0),
            BorderColor = Color.FromHex("#E0E0E0"),
            CornerRadius = 4,
            HasShadow = false
        };

        var tapGesture = new TapGestureRecognizer();
        // FindAncestorBindingContext walks up the visual tree to the first element whose binding
        // context is the page view model, so the tap reaches the page command and not a member of
        // the row item.
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
            new Binding("OnMainItemSelectedCommand",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(BonDeConsumNewBazaViewModel))));
        // Id is resolved against the card's own binding context, the row item, and is passed as
        // the command parameter.
        tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Id"));
        card.GestureRecognizers.Add(tapGesture);

        var grid = new Grid
        {
            BackgroundColor = Color.White,
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(4) },
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Auto }
            }
        };

        var accent = new BoxView
        {
            BackgroundColor = Color.FromHex("#FBC02D"),
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        // Without a SetColumn call the accent goes to column 0.
        grid.Children.Add(accent);

        var details = new StackLayout
        {
            Padding = new Thickness(12, 8),
            Spacing = 2
        };
        Grid.SetColumn(details, 1);

        var articleLabel = new Label
        {
            FontAttributes = FontAttributes.Bold,
            FontSize = 14,
            TextColor = Color.FromHex("#212121")
        };
        articleLabel.SetBinding(Label.TextProperty, new Binding("ArticleName"));
        details.Children.Add(articleLabel);

        var quantities = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            Spacing = 15
        };

        var cantitateLabel = new Label
        {
            FontAttributes = FontAttributes.Bold,
            FontSize = 14,
            TextColor = Color.FromHex("#1976D2")
        };
        // The value is formatted into the label text, so a Cantitate of 5 shows as "Cantitate: 5".
        cantitateLabel.SetBinding(Label.TextProperty, new Binding("Cantitate", stringFormat: "Cantitate: {0}"));
        quantities.Children.Add(cantitateLabel);

        var restLabel = new Label
        {
            FontAttributes = FontAttributes.Bold,
            FontSize = 14,
            TextColor = Color.FromHex("#D32F2F")
        };
        // A CantDiff of 2 shows as "Rest: 2".
        restLabel.SetBinding(Label.TextProperty, new Binding("CantDiff", BindingMode.OneWay, stringFormat: "Rest: {0}"));
        quantities.Children.Add(restLabel);

        details.Children.Add(quantities);
        grid.Children.Add(details);

        var umLabel = new Label
        {
            Margin = new Thickness(0, 0, 12, 0),
            FontSize = 12,
            TextColor = Color.FromHex("#757575"),
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetColumn(umLabel, 2);
        umLabel.SetBinding(Label.TextProperty, new Binding("Um"));
        grid.Children.Add(umLabel);

        card.Content = grid;
        return card;
    }
}
