/*
 * Builds the delivery page in code: header labels, barcode reader, pull-to-refresh item list and
 * status bar, all bound by path to the page's binding context.
 */
#nullable disable
using RenteRio.InventoryMobile.UI.Converters;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.Converters;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Deliveries
{
    public partial class DeliveryOutDocumentView : BaseContentPage, IBarcodeScanner, IHasCollectionView
    {
        /// <summary>
        /// Also registered by name in the page's name scope.
        /// </summary>
        private BarCodeReader editEAN;
        private CollectionView cvItems;
        private StatusBarView statusBar;
        private void InitializeComponent()
        {
            var deliveryLineBackgroundColorConverter = new DeliveryLineBackgroundColorConverter();
            var deliveryLineForegroundConverter = new DeliveryLineForegroundConverter();
            var deliveryLineSelectedBorderColorConverter = new DeliveryLineSelectedBorderColorConverter();
            var stringNullOrEmptyToBooleanConverter = new StringNullOrEmptyToBooleanConverter();

            SetDynamicResource(BackgroundColorProperty, "PageBackground");
            SetBinding(IsBusyProperty, "IsBusy");

            var titleView = new TitleView();
            titleView.SetValue(TitleView.TitleProperty, "Livrare");
            titleView.SetBinding(TitleView.RightButtonCommandProperty, "OnMenuCommand");
            titleView.SetValue(TitleView.RightIconProperty, Fonts.Burger);
            titleView.SetDynamicResource(TitleView.RightIconColorProperty, "TitleColor");
            titleView.SetDynamicResource(TitleView.TitleBackgroundColorProperty, "TitleBackgroundColor");
            titleView.SetDynamicResource(TitleView.TitleColorProperty, "TitleColor");
            titleView.SetValue(TitleView.TitleFontSizeProperty, 20m);
            NavigationPage.SetTitleView(this, titleView);

            Resources.Add("DeliveryLineBackgroundColorConverter", deliveryLineBackgroundColorConverter);
            Resources.Add("DeliveryLineForegroundConverter", deliveryLineForegroundConverter);
            Resources.Add("DeliveryLineSelectedBorderColorConverter", deliveryLineSelectedBorderColorConverter);
            Resources.Add("StringNullOrEmptyToBooleanConverter", stringNullOrEmptyToBooleanConverter);

            var layoutGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                },
                RowSpacing = 0
            };

            var headerGrid = new Grid
            {
                Margin = new Thickness(6, 0, 6, 0),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                InputTransparent = true,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                RowSpacing = 0
            };

            var orderLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 13,
                InputTransparent = true
            };
            Grid.SetColumnSpan(orderLabel, 2);
            orderLabel.SetDynamicResource(Label.TextColorProperty, "TitleColor");
            orderLabel.SetBinding(Label.TextProperty, new MultiBinding
            {
                StringFormat = "Comanda: {0} {1} din {2:dd MMM yyyy}",
                Bindings =
                {
                    new Binding("SerieDocument"),
                    new Binding("NumarDocument"),
                    new Binding("DataDocument")
                }
            });
            headerGrid.Children.Add(orderLabel);

            var warehouseLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 13
            };
            Grid.SetRow(warehouseLabel, 1);
            Grid.SetColumnSpan(warehouseLabel, 2);
            warehouseLabel.SetBinding(IsVisibleProperty, new Binding("DenumireGestiune", converter: stringNullOrEmptyToBooleanConverter));
            warehouseLabel.InputTransparent = true;
            warehouseLabel.SetBinding(Label.TextProperty, new Binding("DenumireGestiune", stringFormat: "Gestiune: {0}"));
            warehouseLabel.SetDynamicResource(Label.TextColorProperty, "TitleColor");
            headerGrid.Children.Add(warehouseLabel);

            var partnerLabel = new Label
            {
                FontSize = 13,
                InputTransparent = true
            };
            Grid.SetRow(partnerLabel, 2);
            partnerLabel.SetBinding(Label.TextProperty, "DenumirePartener");
            partnerLabel.SetDynamicResource(Label.TextColorProperty, "TitleColor");
            headerGrid.Children.Add(partnerLabel);

            var fiscalCodeLabel = new Label
            {
                FontSize = 13,
                InputTransparent = true
            };
            Grid.SetRow(fiscalCodeLabel, 2);
            Grid.SetColumn(fiscalCodeLabel, 1);
            fiscalCodeLabel.SetBinding(Label.TextProperty, new Binding("CodFiscal", stringFormat: "C.F.: {0}"));
            fiscalCodeLabel.SetDynamicResource(Label.TextColorProperty, "TitleColor");
            headerGrid.Children.Add(fiscalCodeLabel);

            layoutGrid.Children.Add(headerGrid);

            editEAN = new BarCodeReader
            {
                Margin = new Thickness(0, 0, 0, 2),
                BackgroundColor = Color.White
            };
            Grid.SetRow(editEAN, 1);
            editEAN.SetBinding(BarCodeReader.BarcodeScannedCommandProperty, "BarcodeScannedCommand");
            editEAN.SetBinding(BarCodeReader.CanChangeQuantityProperty, "AllowQuantitySpecification");
            editEAN.HorizontalOptions = LayoutOptions.FillAndExpand;
            editEAN.SetBinding(BarCodeReader.ScanEnabledProperty, "ScanEnabled");
            editEAN.SetBinding(BarCodeReader.ScanningProperty, "Scanning");
            editEAN.SetBinding(BarCodeReader.DefaultQuantityProperty, "DefaultScanQuantity");
            editEAN.SetValue(BarCodeReader.SearchModeProperty, false);
            editEAN.ShowSearchButton = false;
            editEAN.VerticalOptions = LayoutOptions.Start;
            layoutGrid.Children.Add(editEAN);

            var refreshView = new RefreshView
            {
                Margin = new Thickness(6, 0, 6, 0)
            };
            Grid.SetRow(refreshView, 2);
            refreshView.SetBinding(RefreshView.CommandProperty, "RefreshCommand");
            refreshView.SetBinding(RefreshView.IsRefreshingProperty, "IsRefreshing");

            cvItems = new CollectionView
            {
                Margin = new Thickness(6, 0, 6, 0)
            };
            Grid.SetRow(cvItems, 2);
            cvItems.SetBinding(ItemsView.ItemsSourceProperty, "Items");
            cvItems.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 4 };

            var itemTemplateLoader = new DeliveryLineTemplate();
            var itemTemplate = new DataTemplate(itemTemplateLoader.LoadDataTemplate);
            itemTemplateLoader.parentValues = new object[] { itemTemplate, cvItems, refreshView, layoutGrid, this };
            itemTemplateLoader.root = this;
            cvItems.ItemTemplate = itemTemplate;

            refreshView.Content = cvItems;
            layoutGrid.Children.Add(refreshView);

            statusBar = new StatusBarView();
            Grid.SetRow(statusBar, 3);
            statusBar.SetDynamicResource(BackgroundColorProperty, "StatusBarBackground");
            statusBar.SetDynamicResource(StatusBarView.CenterTextColorProperty, "StatusBarForeground");
            statusBar.SetValue(StatusBarView.FontSizeProperty, 12m);
            statusBar.SetBinding(StatusBarView.LeftTextProperty, "UserName");
            statusBar.SetDynamicResource(StatusBarView.LeftTextColorProperty, "StatusBarForeground");
            statusBar.SetBinding(StatusBarView.RightTextProperty, "RecordsNumber");
            statusBar.SetDynamicResource(StatusBarView.RightTextColorProperty, "StatusBarForeground");
            layoutGrid.Children.Add(statusBar);

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("editEAN", editEAN);
            nameScope.RegisterName("cvItems", cvItems);
            nameScope.RegisterName("statusBar", statusBar);

            Content = layoutGrid;
        }
    }
}
