/*
 * Builds the return page in code: invoice header, barcode reader, grouped item list and status
 * bar, bound to IesiriReturViewModel properties.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;

using RenteRio.InventoryMobile.UI.Converters;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri
{
    // MARK: IesireReturView 

    public partial class IesireReturView : BaseContentPage, IBarcodeScanner, IHasCollectionView
    {
        private BarCodeReader editEAN;
        private CollectionView cvItems;
        private StatusBarView statusBar;

        /// <summary>
        /// Only the third grid row is Star-sized, so the item list fills whatever height the other
        /// rows leave.
        /// </summary>
        private void InitializeComponent()
        {
            SetDynamicResource(BackgroundColorProperty, "PageBackground");
            SetBinding(IsBusyProperty, nameof(IesiriReturViewModel.IsBusy));

            var titleView = new TitleView();
            titleView.SetValue(TitleView.TitleProperty, "Retur");
            titleView.SetBinding(TitleView.RightButtonCommandProperty, nameof(IesiriReturViewModel.OnMenuCommand));
            titleView.SetValue(TitleView.RightIconProperty, Fonts.Bill);
            titleView.SetDynamicResource(TitleView.RightIconColorProperty, "TitleColor");
            titleView.SetDynamicResource(TitleView.TitleBackgroundColorProperty, "TitleBackgroundColor");
            titleView.SetDynamicResource(TitleView.TitleColorProperty, "TitleColor");
            titleView.SetValue(TitleView.TitleFontSizeProperty, 20m);
            NavigationPage.SetTitleView(this, titleView);

            Resources.Add("IesireReturLineSelectedBorderColorConverter", new IesireReturLineSelectedBorderColorConverter());
            Resources.Add("IesireReturGroupSelectedBackgroundColor", new IesireReturGroupSelectedBackgroundColor());
            Resources.Add("IesireReturGroupSelectedForegroundColor", new IesireReturGroupSelectedForegroundColor());

            var mainGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            // Invoice header
            var headerFrame = new Frame
            {
                Padding = new Thickness(2),
                CornerRadius = 0f,
                IsClippedToBounds = true
            };
            headerFrame.SetDynamicResource(BackgroundColorProperty, "TitleBackgroundColor");

            var headerGrid = new Grid
            {
                Margin = new Thickness(20, 0, 20, 0),
                InputTransparent = true,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            var invoiceLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                InputTransparent = true
            };
            invoiceLabel.SetDynamicResource(Label.TextColorProperty, "TitleColor");
            var invoiceBinding = new MultiBinding
            {
                StringFormat = "Factura: {0} {1} din {2:dd MMM yyyy}",
                Bindings =
                {
                    new Binding("Serie"),
                    new Binding("Numar"),
                    new Binding("Data")
                }
            };
            invoiceLabel.SetBinding(Label.TextProperty, invoiceBinding);
            headerGrid.Children.Add(invoiceLabel);

            var clientLabel = new Label
            {
                InputTransparent = true
            };
            Grid.SetRow(clientLabel, 1);
            clientLabel.SetBinding(Label.TextProperty, nameof(IesiriReturViewModel.Client));
            clientLabel.SetDynamicResource(Label.TextColorProperty, "TitleColor");
            headerGrid.Children.Add(clientLabel);

            headerFrame.Content = headerGrid;
            mainGrid.Children.Add(headerFrame);

            // Barcode reader
            editEAN = new BarCodeReader
            {
                Margin = new Thickness(0, 0, 0, 2),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetRow(editEAN, 1);
            editEAN.SetBinding(BarCodeReader.BarcodeScannedCommandProperty, nameof(IesiriReturViewModel.BarcodeScannedCommand));
            editEAN.SetBinding(BarCodeReader.CanChangeQuantityProperty, nameof(IesiriReturViewModel.AllowQuantitySpecification));
            editEAN.SetBinding(BarCodeReader.ScanEnabledProperty, nameof(IesiriReturViewModel.ScanEnabled));
            editEAN.SetBinding(BarCodeReader.ScanningProperty, nameof(IesiriReturViewModel.Scanning));
            editEAN.SetValue(BarCodeReader.SearchModeProperty, true);
            editEAN.ShowSearchButton = false;
            mainGrid.Children.Add(editEAN);

            // Items
            cvItems = new CollectionView
            {
                Margin = new Thickness(6, 0, 6, 0),
                IsGrouped = true
            };
            Grid.SetRow(cvItems, 2);
            cvItems.SetBinding(ItemsView.ItemsSourceProperty, nameof(IesiriReturViewModel.Items));
            cvItems.GroupHeaderTemplate = CreateGroupedItemTemplate();
            cvItems.GroupFooterTemplate = SeparatorTemplate;
            cvItems.ItemTemplate = CreateReturItemTemplate();
            mainGrid.Children.Add(cvItems);

            // Status bar
            statusBar = new StatusBarView();
            Grid.SetRow(statusBar, 3);
            statusBar.SetDynamicResource(BackgroundColorProperty, "StatusBarBackground");
            statusBar.SetDynamicResource(StatusBarView.CenterTextColorProperty, "StatusBarForeground");
            statusBar.SetValue(StatusBarView.FontSizeProperty, 12m);
            statusBar.SetBinding(StatusBarView.LeftTextProperty, nameof(IesiriReturViewModel.UserName));
            statusBar.SetDynamicResource(StatusBarView.LeftTextColorProperty, "StatusBarForeground");
            statusBar.SetBinding(StatusBarView.RightTextProperty, nameof(IesiriReturViewModel.RecordsNumber));
            statusBar.SetDynamicResource(StatusBarView.RightTextColorProperty, "StatusBarForeground");
            mainGrid.Children.Add(statusBar);

            Content = mainGrid;
        }
    }
}
