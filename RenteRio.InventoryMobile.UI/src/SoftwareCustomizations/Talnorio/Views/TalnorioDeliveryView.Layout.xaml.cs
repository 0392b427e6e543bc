/*
 * Builds the delivery page in code as a three-row grid: an expandable order header bound to
 * document fields, a bound item list, then a status bar.
 */
using RenteRio.InventoryMobile.UI.Converters;
using RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.ViewModels;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.Views
{
    public partial class TalnorioDeliveryView : BaseContentPage, IHasCollectionView
    {
        private CollectionView cvItems;
        private StatusBarView statusBar;

        /// <summary>
        /// cvItems and statusBar stay null until this method assigns them.
        /// </summary>
        private void InitializeComponent()
        {
            SetDynamicResource(BackgroundColorProperty, "PageBackground");
            SetBinding(IsBusyProperty, new Binding("IsBusy"));

            var titleView = new TitleView();
            titleView.SetValue(TitleView.TitleProperty, "Livrare");
            titleView.SetValue(TitleView.LeftButtonIsVisibleProperty, false);
            titleView.SetBinding(TitleView.RightButtonCommandProperty, new Binding("OnMenuCommand"));
            titleView.SetValue(TitleView.RightButtonIsVisibleProperty, true);
            titleView.SetValue(TitleView.RightIconProperty, Fonts.Burger);
            titleView.SetDynamicResource(TitleView.RightIconColorProperty, "TitleColor");
            titleView.SetDynamicResource(TitleView.TitleBackgroundColorProperty, "TitleBackgroundColor");
            titleView.SetDynamicResource(TitleView.TitleColorProperty, "TitleColor");
            titleView.SetValue(TitleView.TitleFontSizeProperty, 20m);
            NavigationPage.SetTitleView(this, titleView);

            Resources.Add("DeliveryLineBackgroundColorConverter", new DeliveryLineBackgroundColorConverter());
            Resources.Add("DeliveryLineForegroundConverter", new DeliveryLineForegroundConverter());
            Resources.Add("DeliveryLineSelectedBorderColorConverter", new DeliveryLineSelectedBorderColorConverter());

            var layoutGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            var headerFrame = new Frame
            {
                Padding = new Thickness(2),
                CornerRadius = 0f,
                IsClippedToBounds = true
            };
            headerFrame.SetDynamicResource(BackgroundColorProperty, "TitleBackgroundColor");

            var expander = new Xamarin.CommunityToolkit.UI.Views.Expander
            {
                Margin = new Thickness(20, 0, 20, 5)
            };

            var headerLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center,
                InputTransparent = true
            };
            headerLabel.SetDynamicResource(Label.TextColorProperty, "TitleColor");
            headerLabel.SetBinding(Label.TextProperty, new MultiBinding
            {
                StringFormat = "Comanda: {0} {1} din {2:dd MMM yyyy}",
                Bindings =
                {
                    new Binding("SerieDocument"),
                    new Binding("NumarDocument"),
                    new Binding("DataDocument")
                }
            });

            var headerGrid = new Grid();
            headerGrid.Children.Add(headerLabel);
            expander.Header = headerGrid;

            var detailsGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                InputTransparent = true,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            var partnerLabel = new Label { InputTransparent = true };
            partnerLabel.SetBinding(Label.TextProperty, new Binding("DenumirePartener"));
            partnerLabel.SetDynamicResource(Label.TextColorProperty, "TitleColor");
            detailsGrid.Children.Add(partnerLabel);

            var fiscalCodeLabel = new Label { InputTransparent = true };
            Grid.SetColumn(fiscalCodeLabel, 1);
            fiscalCodeLabel.SetBinding(Label.TextProperty, new Binding("CodFiscal", stringFormat: "C.F.: {0}"));
            fiscalCodeLabel.SetDynamicResource(Label.TextColorProperty, "TitleColor");
            detailsGrid.Children.Add(fiscalCodeLabel);

            var noteLabel = new Label { InputTransparent = true };
            Grid.SetRow(noteLabel, 1);
            Grid.SetColumnSpan(noteLabel, 2);
            noteLabel.SetBinding(Label.TextProperty, new Binding("Note", stringFormat: "Note: {0}"));
            noteLabel.SetDynamicResource(Label.TextColorProperty, "TitleColor");
            detailsGrid.Children.Add(noteLabel);

            var observationsLabel = new Label { InputTransparent = true };
            Grid.SetRow(observationsLabel, 2);
            observationsLabel.SetBinding(Label.TextProperty, new Binding("Obs", stringFormat: "Obs.: {0}"));
            observationsLabel.SetDynamicResource(Label.TextColorProperty, "TitleColor");
            detailsGrid.Children.Add(observationsLabel);

            var palletsLabel = new Label { InputTransparent = true };
            Grid.SetRow(palletsLabel, 2);
            Grid.SetColumn(palletsLabel, 1);
            palletsLabel.SetBinding(Label.TextProperty, new Binding("NumarPaleti", stringFormat: "Paleti: {0}"));
            palletsLabel.SetDynamicResource(Label.TextColorProperty, "TitleColor");
            detailsGrid.Children.Add(palletsLabel);

            expander.Content = detailsGrid;
            headerFrame.Content = expander;
            layoutGrid.Children.Add(headerFrame);

            cvItems = new CollectionView
            {
                Margin = new Thickness(6, 0, 6, 0),
                ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical)
                {
                    ItemSpacing = 4
                }
            };
            Grid.SetRow(cvItems, 1);
            cvItems.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Items"));

            var itemTemplate = new DataTemplate();
            var itemTemplateLoader = new km
            {
                parentValues = new object[] { itemTemplate, cvItems, layoutGrid, this },
                root = this
            };
            ((IDataTemplate)itemTemplate).LoadTemplate = itemTemplateLoader.LoadDataTemplate;
            cvItems.ItemTemplate = itemTemplate;
            layoutGrid.Children.Add(cvItems);

            statusBar = new StatusBarView();
            Grid.SetRow(statusBar, 2);
            statusBar.SetDynamicResource(BackgroundColorProperty, "StatusBarBackground");
            statusBar.SetDynamicResource(StatusBarView.CenterTextColorProperty, "StatusBarForeground");
            statusBar.SetValue(StatusBarView.FontSizeProperty, 12m);
            statusBar.SetBinding(StatusBarView.LeftTextProperty, new Binding("UserName"));
            statusBar.SetDynamicResource(StatusBarView.LeftTextColorProperty, "StatusBarForeground");
            statusBar.SetBinding(StatusBarView.RightTextProperty, new Binding("RecordsNumber"));
            statusBar.SetDynamicResource(StatusBarView.RightTextColorProperty, "StatusBarForeground");
            layoutGrid.Children.Add(statusBar);

            Content = layoutGrid;
        }
    }
}
