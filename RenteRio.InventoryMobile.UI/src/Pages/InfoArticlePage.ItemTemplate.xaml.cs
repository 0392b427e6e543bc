/*
 * Builds, in code, the card shown for each article item: a rounded Frame around a four-column grid
 * where captions in column 0 face values bound from the item in column 2, with thin gray lines
 * between sections and beside values. CreateArticleTemplate creates each view and hands it to
 * AddToGrid for placement. The static helpers build the dividers, the bound value labels and the
 * quantity-plus-unit texts. The factory runs each time a card is created, so every card gets its
 * own views, its own Selected visual state and its own subscriptions to the page's info and edit
 * click handlers.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Mobitools.Services.Abstractions;
using RenteRio.XamarinForms;
using System;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
    public partial class InfoArticlePage : BaseContentPage, IBarcodeScanner
    {
        // Card template for one GroupedWMArticolDetaliat item.
        private DataTemplate CreateArticleTemplate()
        {
            // Returns a factory rather than a built view, so each card is a new Frame and grid.
            // Every binding resolves against the BindingContext given to the frame, which flows
            // down to each child label and span.
            return new DataTemplate(() =>
            {
                var frame = new Frame
                {
                    Padding = new Thickness(10),
                    CornerRadius = 10f,
                    HasShadow = false
                };

                // The group needs the name CommonStates with Normal and Selected states for a
                // selecting container to drive it. Selected tints the frame light gray, and Normal
                // has no setters, so moving back to it drops that tint.
                var commonStates = new VisualStateGroup { Name = "CommonStates" };
                commonStates.States.Add(new VisualState { Name = "Normal" });
                var selectedState = new VisualState { Name = "Selected" };
                selectedState.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.LightGray });
                commonStates.States.Add(selectedState);
                VisualStateManager.GetVisualStateGroups(frame).Add(commonStates);

                // Column 0 holds captions, 1 dividers, 2 values taking the leftover width, and 3
                // the icon buttons. Every row is sized to its content.
                var grid = new Grid();
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                for (int i = 0; i < 16; i++)
                {
                    grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                }

                var nameLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 16,
                    HorizontalTextAlignment = TextAlignment.Center,
                    TextColor = Color.Black,
                    VerticalOptions = LayoutOptions.Center
                };
                nameLabel.SetBinding(Label.TextProperty, new Binding("Denumire"));
                // Spans columns 0 to 2, so the name is centered over everything except the info
                // button's column.
                AddToGrid(grid, nameLabel, 0, 0, columnSpan: 3);

                var infoButton = new Button
                {
                    BackgroundColor = Color.Transparent,
                    FontFamily = "Icons",
                    FontSize = 34,
                    HorizontalOptions = LayoutOptions.Center,
                    Text = Fonts.Info,
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = 48
                };
                // Each created card adds its own subscription, so this one page handler serves the
                // info button of every card.
                infoButton.Clicked += btnInfo_Clicked;
                AddToGrid(grid, infoButton, 0, 3);

                // This nested grid has no column definitions, so putting the external code in
                // column 1 makes it add a second column. The internal code sits on the left, and
                // the external code is right-aligned beside it.
                var codesGrid = new Grid();
                var internalCodeLabel = new Label { FontSize = 13, TextColor = Color.Black };
                internalCodeLabel.SetBinding(Label.TextProperty, new Binding("CodIntern", stringFormat: "Cod Intern: {0}"));
                codesGrid.Children.Add(internalCodeLabel);
                var externalCodeLabel = new Label
                {
                    FontSize = 12,
                    HorizontalTextAlignment = TextAlignment.End,
                    TextColor = Color.Black
                };
                externalCodeLabel.SetBinding(Label.TextProperty, new Binding("CodExtern", stringFormat: "Cod Extern: {0}"));
                Grid.SetColumn(externalCodeLabel, 1);
                codesGrid.Children.Add(externalCodeLabel);
                AddToGrid(grid, codesGrid, 1, 0, columnSpan: 4);

                AddToGrid(grid, CreateHorizontalLine(), 2, 0, columnSpan: 4);

                AddToGrid(grid, new Label { FontAttributes = FontAttributes.Bold, FontSize = 15, Text = "Stoc:", TextColor = Color.Black }, 3, 0);
                AddToGrid(grid, new Label { FontAttributes = FontAttributes.Bold, FontSize = 15, Text = "Pret cu TVA:", TextColor = Color.Black }, 4, 0);
                // One divider spans rows 3 and 4, separating both the stock and the price captions
                // from their values. Passing false keeps the default vertical fill of its cells.
                AddToGrid(grid, CreateVerticalLine(false), 3, 1, rowSpan: 2);

                var priceLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 15,
                    HorizontalTextAlignment = TextAlignment.End,
                    TextColor = Color.Black
                };
                // For example, a PretTVA of 1234.5 shows as "1,234.50 Lei" under an en-US culture.
                // The separators follow the current culture.
                priceLabel.SetBinding(Label.TextProperty, new Binding("PretTVA", stringFormat: "{0:N2} Lei"));
                AddToGrid(grid, priceLabel, 4, 2);

                // Uses FormattedText instead of a Text binding, so the amount and the unit come
                // from two separately bound spans.
                var stockLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 15,
                    HorizontalTextAlignment = TextAlignment.End,
                    TextColor = Color.Black,
                    FormattedText = CreateQuantityText("Stoc")
                };
                AddToGrid(grid, stockLabel, 3, 2);

                AddToGrid(grid, CreateHorizontalLine(), 5, 0, columnSpan: 4);
                // Spans the Rezervat and Emulare rows (6 and 7), like the divider for the stock
                // and price pair.
                AddToGrid(grid, CreateVerticalLine(false), 6, 1, rowSpan: 2);

                AddToGrid(grid, new Label { FontSize = 15, Text = "Rezervat:" }, 6, 0);
                AddToGrid(grid, new Label
                {
                    FontSize = 15,
                    HorizontalTextAlignment = TextAlignment.End,
                    FormattedText = CreateQuantityText("Rezervat")
                }, 6, 2);

                AddToGrid(grid, new Label { FontSize = 15, Text = "Emulare:" }, 7, 0);
                AddToGrid(grid, new Label
                {
                    FontSize = 15,
                    HorizontalTextAlignment = TextAlignment.End,
                    FormattedText = CreateQuantityText("Emulare")
                }, 7, 2);

                AddToGrid(grid, CreateHorizontalLine(), 8, 0, columnSpan: 4);

                // Description and value sit on one row, so row 9 pairs a store-level description
                // with its value.
                AddToGrid(grid, CreateBoundLabel("StocGestiuniDesc", 15, false, false), 9, 0);
                // The divider stands alone in its row, so true stretches it with FillAndExpand to
                // the row's full height.
                AddToGrid(grid, CreateVerticalLine(true), 9, 1);
                AddToGrid(grid, CreateBoundLabel("StocGestiuniVal", 15, false, true), 9, 2);

                AddToGrid(grid, CreateHorizontalLine(), 10, 0, columnSpan: 4);

                AddToGrid(grid, new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 15,
                    Text = "TVA:",
                    VerticalTextAlignment = TextAlignment.Center
                }, 11, 0);
                AddToGrid(grid, CreateVerticalLine(true), 11, 1);
                // For example, a TVA of 19 renders as "19.00%", bold and right-aligned.
                AddToGrid(grid, CreateBoundLabel("TVA", 15, true, true, "{0:N2}%"), 11, 2);

                AddToGrid(grid, CreateHorizontalLine(), 12, 0, columnSpan: 4);

                AddToGrid(grid, new Label { FontSize = 15, Text = "Tip Contabil:", VerticalTextAlignment = TextAlignment.Center }, 13, 0);
                // A single divider with rowSpan 4 covers rows 13 to 16, the Tip Contabil,
                // Gestiune, Clasa and Clasa statistică rows. No separate divider is added for
                // those rows.
                AddToGrid(grid, CreateVerticalLine(true), 13, 1, rowSpan: 4);
                AddToGrid(grid, CreateBoundLabel("TipContabil", 15, true, true), 13, 2);

                AddToGrid(grid, new Label { FontSize = 15, Text = "Gestiune:", VerticalTextAlignment = TextAlignment.Center }, 14, 0);
                AddToGrid(grid, CreateBoundLabel("Gestiune", 15, true, true), 14, 2);

                AddToGrid(grid, new Label { FontSize = 14, Text = "Clasa:", VerticalTextAlignment = TextAlignment.Center }, 15, 0);
                AddToGrid(grid, CreateBoundLabel("DenumireClasaExt", 14, true, true), 15, 2);

                // Zero margin and padding let the 34-point icon fit the 48-wide column without
                // enlarging row 15 more than needed.
                var editClassButton = new Button
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    BackgroundColor = Color.Transparent,
                    FontFamily = "Icons",
                    FontSize = 34,
                    HorizontalOptions = LayoutOptions.Center,
                    Text = Fonts.Edit,
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = 48
                };
                // As with the info button, every card subscribes separately to the same page
                // handler.
                editClassButton.Clicked += btnEditClass_Clicked;
                AddToGrid(grid, editClassButton, 15, 3);

                AddToGrid(grid, new Label { FontSize = 15, Text = "Clasa statistică:", VerticalTextAlignment = TextAlignment.Center }, 16, 0);
                AddToGrid(grid, CreateBoundLabel("DenumireClasaStatisticaExt", 15, true, true), 16, 2);

                // Unlike the class edit button, this one fixes its height at 48 and keeps the
                // default margin and padding.
                var editStatisticButton = new Button
                {
                    BackgroundColor = Color.Transparent,
                    FontFamily = "Icons",
                    FontSize = 34,
                    HeightRequest = 48,
                    HorizontalOptions = LayoutOptions.Center,
                    Text = Fonts.Edit,
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = 48
                };
                editStatisticButton.Clicked += btnEditStatistic_Clicked;
                AddToGrid(grid, editStatisticButton, 16, 3);

                frame.Content = grid;
                return frame;
            });
        }

        /// <summary>
        /// Places a view by setting the Grid attached properties before adding it. Example: row 1,
        /// column 0, columnSpan 4 puts the codes grid across all four columns.
        /// </summary>
        private static void AddToGrid(Grid grid, View view, int row, int column, int rowSpan = 1, int columnSpan = 1)
        {
            Grid.SetRow(view, row);
            Grid.SetColumn(view, column);
            // A span of 1 is the Grid default, so the attached span properties are set only when
            // widening. Zero or negative spans are left at the default.
            if (rowSpan > 1)
            {
                Grid.SetRowSpan(view, rowSpan);
            }
            if (columnSpan > 1)
            {
                Grid.SetColumnSpan(view, columnSpan);
            }
            grid.Children.Add(view);
        }

        private static BoxView CreateHorizontalLine()
        {
            // A one-unit-high gray bar. With the default horizontal fill it stretches across
            // whatever columns the caller spans it over.
            return new BoxView { BackgroundColor = Color.LightGray, HeightRequest = 1 };
        }

        /// <summary>
        /// Builds a one-unit-wide gray bar centered in its column. fillVertically chooses whether
        /// it also expands to the row's full height; otherwise its vertical layout is left unset.
        /// </summary>
        private static BoxView CreateVerticalLine(bool fillVertically)
        {
            var line = new BoxView
            {
                BackgroundColor = Color.LightGray,
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 1
            };
            if (fillVertically)
            {
                line.VerticalOptions = LayoutOptions.FillAndExpand;
            }
            return line;
        }

        /// <summary>
        /// Builds a label bound to path on the card's BindingContext and always centers its text
        /// vertically. bold and alignEnd switch on bold font and right alignment, and stringFormat
        /// is passed straight into the binding.
        /// </summary>
        private static Label CreateBoundLabel(string path, double fontSize, bool bold, bool alignEnd, string stringFormat = null)
        {
            var label = new Label
            {
                FontSize = fontSize,
                VerticalTextAlignment = TextAlignment.Center
            };
            if (bold)
            {
                label.FontAttributes = FontAttributes.Bold;
            }
            if (alignEnd)
            {
                label.HorizontalTextAlignment = TextAlignment.End;
            }
            // A null stringFormat leaves the bound value's own text unformatted.
            label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: stringFormat));
            return label;
        }

        /// <summary>
        /// Builds a FormattedString of three spans, the quantity, a space and the unit. Example:
        /// Stoc 12.5 with UM "kg" reads "12.50 kg".
        /// </summary>
        private static FormattedString CreateQuantityText(string quantityPath)
        {
            var quantitySpan = new Span();
            // Spans take their BindingContext from the label that hosts the FormattedString, so
            // these paths resolve against the card's item.
            quantitySpan.SetBinding(Span.TextProperty, new Binding(quantityPath, stringFormat: "{0:N2}"));
            var unitSpan = new Span();
            unitSpan.SetBinding(Span.TextProperty, new Binding("UM"));

            var text = new FormattedString();
            text.Spans.Add(quantitySpan);
            // A literal space keeps the amount and the unit apart, since each comes from its own
            // binding.
            text.Spans.Add(new Span { Text = " " });
            text.Spans.Add(unitSpan);
            return text;
        }
    }
}
