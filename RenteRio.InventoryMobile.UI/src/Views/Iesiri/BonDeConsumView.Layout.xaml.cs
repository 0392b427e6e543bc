/*
 * Builds the consumption-voucher page in code: a collapsed expander with a header and filter
 * pickers, a barcode reader, an item list whose row template is chosen per item, and a status bar,
 * all bound to the page's BindingContext.
 */
using RenteRio.InventoryMobile.Core;
using RenteRio.InventoryMobile.UI.Converters;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.Converters;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Expander = Xamarin.CommunityToolkit.UI.Views.Expander;

#nullable enable

namespace RenteRio.InventoryMobile.UI.Views.Iesiri
{
    public partial class BonDeConsumView : BaseContentPage, IBarcodeScanner, IHasCollectionView
    {
        /// <summary>
        /// Also the binding source for the header's filter icon, which changes with IsExpanded.
        /// </summary>
        private Expander exp;
        private BarCodeReader editEANSupliment;
        private CollectionView cvItems;
        private StatusBarView statusBar;

        /// <summary>
        /// Null whenever BindingContext is not that view-model type.
        /// </summary>
        private BonDeConsumNewBazaViewModel? viewModel => BindingContext as BonDeConsumNewBazaViewModel;
        /// <summary>
        /// Exposed so the barcode reader can be reached without knowing its field name.
        /// </summary>
        public BarCodeReader BarCodeReader => editEANSupliment;

        /// <summary>
        /// Each template is registered before the selector that uses it. Calling this twice would
        /// fail on duplicate Resources keys.
        /// </summary>
        private void InitializeComponent()
        {
            var enumToDescriptionConverter = new EnumToDescriptionConverter();
            var expanderFilterIconConverter = new ExpanderFilterIconConverter();

            SetDynamicResource(VisualElement.BackgroundColorProperty, "PageBackground");
            SetBinding(Page.IsBusyProperty, new Binding("IsBusy"));

            var titleView = new TitleView();
            titleView.SetValue(TitleView.TitleProperty, "Bon de consum");
            titleView.SetBinding(TitleView.RightButtonCommandProperty, new Binding("OnMenuCommand"));
            titleView.SetValue(TitleView.RightIconProperty, Fonts.CircleOK);
            titleView.SetDynamicResource(TitleView.RightIconColorProperty, "TitleColor");
            titleView.SetDynamicResource(TitleView.TitleBackgroundColorProperty, "TitleBackgroundColor");
            titleView.SetDynamicResource(TitleView.TitleColorProperty, "TitleColor");
            titleView.SetValue(TitleView.TitleFontSizeProperty, 20m);
            SetValue(NavigationPage.TitleViewProperty, titleView);

            Resources.Add("EnumToDescriptionConverter", enumToDescriptionConverter);
            Resources.Add("ExpanderFilterIconConverter", expanderFilterIconConverter);

            var comandaTemplate = new DataTemplate();
            ((IDataTemplate)comandaTemplate).LoadTemplate = new ComandaTemplateLoader
            {
                parentValues = new object[] { comandaTemplate, this },
                root = this
            }.LoadDataTemplate;
            Resources.Add("BonDeConsumBazaComandaTemplate", comandaTemplate);

            var groupedItemTemplate = new DataTemplate();
            ((IDataTemplate)groupedItemTemplate).LoadTemplate = new GroupedItemTemplateLoader
            {
                parentValues = new object[] { groupedItemTemplate, this },
                root = this
            }.LoadDataTemplate;
            Resources.Add("BonDeConsumBazaGroupedItemTemplate", groupedItemTemplate);

            var itemTemplate = new DataTemplate();
            ((IDataTemplate)itemTemplate).LoadTemplate = new ItemTemplateLoader
            {
                parentValues = new object[] { itemTemplate, this },
                root = this
            }.LoadDataTemplate;
            Resources.Add("BonDeConsumBazaItemTemplate", itemTemplate);

            var templateSelector = new BonDeConsumBazaTemplateSelector
            {
                BonDeConsumBazaComandaTemplate = comandaTemplate,
                BonDeConsumBazaGroupedItemTemplate = groupedItemTemplate,
                BonDeConsumBazaItemTemplate = itemTemplate
            };
            Resources.Add("BonDeConsumBazaTemplateSelector", templateSelector);

            var rootGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            exp = new Expander
            {
                AnimationLength = 0u,
                IsExpanded = false
            };

            var headerGrid = new Grid
            {
                Margin = new Thickness(5),
                Padding = new Thickness(4),
                BackgroundColor = Color.White,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            headerGrid.SetValue(CornerRadiusEffect.CornerRadiusProperty, new CornerRadius(4));

            var descDocLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center,
                InputTransparent = true,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(descDocLabel, 1);
            descDocLabel.SetBinding(Label.TextProperty, new Binding("DescDoc"));
            headerGrid.Children.Add(descDocLabel);

            var filterIcon = new Image { HeightRequest = 16 };
            Grid.SetColumn(filterIcon, 2);
            filterIcon.SetBinding(Image.SourceProperty, new Binding("IsExpanded", converter: expanderFilterIconConverter, source: exp));
            headerGrid.Children.Add(filterIcon);

            exp.Header = headerGrid;

            var filterGrid = new Grid
            {
                Margin = new Thickness(4, 0, 4, 0),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            var gestiuneComboBox = new ComboBox { BackgroundColor = Color.White };
            Grid.SetRow(gestiuneComboBox, 0);
            gestiuneComboBox.SetValue(ComboBox.CaptionProperty, "Gestiunea de consum");
            gestiuneComboBox.SetBinding(ComboBox.CommandProperty, new Binding("SelectGestiuneCommand"));
            gestiuneComboBox.SetBinding(ComboBox.SelectedValueProperty, new Binding("SimbolGestiune"));
            gestiuneComboBox.SetBinding(ComboBox.TextProperty, new Binding("Gestiune"));
            gestiuneComboBox.SetValue(ComboBox.TextColorProperty, Color.Black);
            filterGrid.Children.Add(gestiuneComboBox);

            var tipConsumComboBox = new ComboBox { BackgroundColor = Color.White };
            Grid.SetRow(tipConsumComboBox, 1);
            tipConsumComboBox.SetValue(ComboBox.CaptionProperty, "Tip de Consum");
            tipConsumComboBox.SetBinding(ComboBox.CommandProperty, new Binding("SelectTipConsumCommand"));
            tipConsumComboBox.SetBinding(ComboBox.SelectedValueProperty, new Binding("TipConsum"));
            tipConsumComboBox.SetBinding(ComboBox.TextProperty, new Binding("TipConsum", converter: enumToDescriptionConverter));
            tipConsumComboBox.SetValue(ComboBox.TextColorProperty, Color.Black);
            filterGrid.Children.Add(tipConsumComboBox);

            var gestiuneLivrareComboBox = new ComboBox { BackgroundColor = Color.White };
            Grid.SetRow(gestiuneLivrareComboBox, 2);
            gestiuneLivrareComboBox.SetValue(ComboBox.CaptionProperty, "Gestiunea de livrare implicită");
            gestiuneLivrareComboBox.SetBinding(ComboBox.CommandProperty, new Binding("SelectGestiuneDeLivrareImplicitaCommand"));
            gestiuneLivrareComboBox.SetBinding(ComboBox.SelectedValueProperty, new Binding("SimbolGestiuneDeLivrareImplicita"));
            gestiuneLivrareComboBox.SetValue(ComboBox.ShowCancelProperty, true);
            gestiuneLivrareComboBox.SetBinding(ComboBox.TextProperty, new Binding("GestiuneDeLivrareImplicita"));
            gestiuneLivrareComboBox.SetValue(ComboBox.TextColorProperty, Color.Black);
            filterGrid.Children.Add(gestiuneLivrareComboBox);

            var selectOrderItemsButton = new Button { BackgroundColor = Color.White };
            Grid.SetRow(selectOrderItemsButton, 3);
            selectOrderItemsButton.SetBinding(Button.CommandProperty, new Binding("SelectOrderItemsCommand"));
            selectOrderItemsButton.Text = "Selecționează linii comenzi";
            filterGrid.Children.Add(selectOrderItemsButton);

            exp.Content = filterGrid;
            rootGrid.Children.Add(exp);

            var itemsGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                }
            };
            Grid.SetRow(itemsGrid, 1);

            editEANSupliment = new BarCodeReader
            {
                Margin = new Thickness(0, 0, 0, 2),
                BackgroundColor = Color.White
            };
            editEANSupliment.SetBinding(BarCodeReader.BarcodeScannedCommandProperty, new Binding("BarcodeScannedCommand"));
            editEANSupliment.SetBinding(BarCodeReader.DefaultQuantityProperty, new Binding("DefaultScanQuantity"));
            editEANSupliment.HorizontalOptions = LayoutOptions.FillAndExpand;
            editEANSupliment.SetBinding(BarCodeReader.OnSearchCommandProperty, new Binding("OnSearchCommand"));
            editEANSupliment.SetBinding(BarCodeReader.ScanEnabledProperty, new Binding("ScanEnabled"));
            editEANSupliment.SetBinding(BarCodeReader.ScanningProperty, new Binding("Scanning"));
            editEANSupliment.SetValue(BarCodeReader.SearchModeProperty, false);
            editEANSupliment.ShowSearchButton = true;
            editEANSupliment.VerticalOptions = LayoutOptions.Start;
            itemsGrid.Children.Add(editEANSupliment);

            cvItems = new CollectionView
            {
                Margin = new Thickness(6, 0, 6, 0),
                ItemTemplate = templateSelector
            };
            Grid.SetRow(cvItems, 1);
            cvItems.SetBinding(ItemsView.ItemsSourceProperty, new Binding("FlatDisplayList"));
            cvItems.EmptyView = new EmptyDataView();
            cvItems.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 2 };
            itemsGrid.Children.Add(cvItems);

            rootGrid.Children.Add(itemsGrid);

            statusBar = new StatusBarView();
            Grid.SetRow(statusBar, 2);
            statusBar.SetDynamicResource(VisualElement.BackgroundColorProperty, "StatusBarBackground");
            statusBar.SetDynamicResource(StatusBarView.CenterTextColorProperty, "StatusBarForeground");
            statusBar.SetValue(StatusBarView.FontSizeProperty, 12m);
            statusBar.SetBinding(StatusBarView.LeftTextProperty, new Binding("UserName"));
            statusBar.SetDynamicResource(StatusBarView.LeftTextColorProperty, "StatusBarForeground");
            statusBar.SetBinding(StatusBarView.RightTextProperty, new Binding("RecordsNumber"));
            statusBar.SetDynamicResource(StatusBarView.RightTextColorProperty, "StatusBarForeground");
            rootGrid.Children.Add(statusBar);

            Content = rootGrid;
        }
    }
}
