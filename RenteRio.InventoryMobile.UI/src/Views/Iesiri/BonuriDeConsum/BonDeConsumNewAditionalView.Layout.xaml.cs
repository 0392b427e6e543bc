/*
 * Builds this page's layout in code: a collapsible header with pickers and an order-line button,
 * two tabs (a barcode reader over the article list, and grouped order lines), and a status bar,
 * all bound to view-model property names. The back button is routed through the view model when it
 * holds unsaved changes.
 */
using RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates;
using RenteRio.InventoryMobile.UI.Converters;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Aditional;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Models;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.Converters;
using RenteRio.XamarinForms.UI.Interfaces;
using Newtonsoft.Json;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Expander = Xamarin.CommunityToolkit.UI.Views.Expander;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri.BonuriDeConsum
{
    public partial class BonDeConsumNewAditionalView : BaseContentPage, IBarcodeScanner, IHasCollectionView
    {
        private Expander exp;
        private BarCodeReader editEANAditional;
        private CollectionView cvItemsAditional;
        private StatusBarView statusBar;

        protected override bool OnBackButtonPressed()
        {
            // The cast throws if the binding context is another type.
            var viewModel = (BonDeConsumNewAditionalViewModel)BindingContext;

            if (viewModel.IsDirty)
            {
                viewModel.ExitCommand.Execute(null);
                // Returning true consumes the back press, so leaving the page is left to the exit
                // command.
                return true;
            }

            // False lets the default back navigation proceed.
            return false;
        }

        private void InitializeComponent()
        {
            SetDynamicResource(BackgroundColorProperty, "PageBackground");
            SetBinding(IsBusyProperty, "IsBusy");

            var titleView = new TitleView();
            titleView.SetValue(TitleView.TitleProperty, "Bon de consum");
            titleView.SetBinding(TitleView.RightButtonCommandProperty, "OnMenuCommand");
            titleView.SetValue(TitleView.RightIconProperty, Fonts.CircleOK);
            titleView.SetDynamicResource(TitleView.RightIconColorProperty, "TitleColor");
            titleView.SetDynamicResource(TitleView.TitleBackgroundColorProperty, "TitleBackgroundColor");
            titleView.SetDynamicResource(TitleView.TitleColorProperty, "TitleColor");
            titleView.SetValue(TitleView.TitleFontSizeProperty, 20m);
            NavigationPage.SetTitleView(this, titleView);

            Resources.Add("EnumToDescriptionConverter", new EnumToDescriptionConverter());
            Resources.Add("ExpanderFilterIconConverter", new ExpanderFilterIconConverter());

            var mainGrid = new Grid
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
                StyleId = "exp",
                AnimationLength = 0,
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

            var headerLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center,
                InputTransparent = true,
                Text = "Bon de consum aditional nou",
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(headerLabel, 1);
            headerGrid.Children.Add(headerLabel);

            var expanderIcon = new Image
            {
                HeightRequest = 16
            };
            Grid.SetColumn(expanderIcon, 2);
            expanderIcon.SetBinding(Image.SourceProperty, new Binding("IsExpanded",
                converter: (IValueConverter)Resources["ExpanderFilterIconConverter"],
                source: exp));
            headerGrid.Children.Add(expanderIcon);

            exp.Header = headerGrid;

            var headerContentGrid = new Grid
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

            var gestiuneComboBox = new ComboBox
            {
                BackgroundColor = Color.White
            };
            Grid.SetRow(gestiuneComboBox, 0);
            gestiuneComboBox.SetValue(ComboBox.CaptionProperty, "Gestiunea de consum");
            gestiuneComboBox.SetBinding(ComboBox.CommandProperty, "SelectGestiuneCommand");
            gestiuneComboBox.SetBinding(ComboBox.SelectedValueProperty, "SimbolGestiune");
            gestiuneComboBox.SetBinding(ComboBox.TextProperty, "Gestiune");
            gestiuneComboBox.SetValue(ComboBox.TextColorProperty, Color.Black);
            headerContentGrid.Children.Add(gestiuneComboBox);

            var tipConsumComboBox = new ComboBox
            {
                BackgroundColor = Color.White
            };
            Grid.SetRow(tipConsumComboBox, 1);
            tipConsumComboBox.SetValue(ComboBox.CaptionProperty, "Tip de Consum");
            tipConsumComboBox.SetBinding(ComboBox.CommandProperty, "SelectTipConsumCommand");
            tipConsumComboBox.SetBinding(ComboBox.SelectedValueProperty, "TipConsum");
            tipConsumComboBox.SetBinding(ComboBox.TextProperty, new Binding("TipConsum",
                converter: (IValueConverter)Resources["EnumToDescriptionConverter"]));
            tipConsumComboBox.SetValue(ComboBox.TextColorProperty, Color.Black);
            headerContentGrid.Children.Add(tipConsumComboBox);

            var gestiuneLivrareComboBox = new ComboBox
            {
                BackgroundColor = Color.White
            };
            Grid.SetRow(gestiuneLivrareComboBox, 2);
            gestiuneLivrareComboBox.SetValue(ComboBox.CaptionProperty, "Gestiunea de livrare implicită");
            gestiuneLivrareComboBox.SetBinding(ComboBox.CommandProperty, "SelectGestiuneDeLivrareImplicitaCommand");
            gestiuneLivrareComboBox.SetBinding(ComboBox.SelectedValueProperty, "SimbolGestiuneDeLivrareImplicita");
            gestiuneLivrareComboBox.SetValue(ComboBox.ShowCancelProperty, true);
            gestiuneLivrareComboBox.SetBinding(ComboBox.TextProperty, "GestiuneDeLivrareImplicita");
            gestiuneLivrareComboBox.SetValue(ComboBox.TextColorProperty, Color.Black);
            headerContentGrid.Children.Add(gestiuneLivrareComboBox);

            var selectOrderItemsButton = new Button
            {
                BackgroundColor = Color.White,
                Text = "Selecționează linii comenzi"
            };
            Grid.SetRow(selectOrderItemsButton, 3);
            selectOrderItemsButton.SetBinding(Button.CommandProperty, "SelectOrderItemsCommand");
            headerContentGrid.Children.Add(selectOrderItemsButton);

            exp.Content = headerContentGrid;
            mainGrid.Children.Add(exp);

            var tabView = new TabView
            {
                IsSwipeEnabled = false
            };
            Grid.SetRow(tabView, 1);
            tabView.SetBinding(TabView.SelectedIndexProperty, "SelectedTabIndex");

            var articlesTab = new TabViewItem
            {
                Background = new SolidColorBrush(Color.White),
                FontAttributesSelected = FontAttributes.Bold,
                Text = "Articole",
                TextColorSelected = Color.Green
            };

            var articlesGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                }
            };

            editEANAditional = new BarCodeReader
            {
                StyleId = "editEANAditional",
                Margin = new Thickness(0, 0, 0, 2),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                SearchingModeText = "Caută articol",
                ShowSearchButton = true,
                VerticalOptions = LayoutOptions.Start
            };
            editEANAditional.SetBinding(BarCodeReader.BarcodeScannedCommandProperty, "BarcodeScannedCommand");
            editEANAditional.SetValue(BarCodeReader.CanChangeQuantityProperty, true);
            editEANAditional.SetValue(BarCodeReader.CustomSearchButtonTextProperty, Fonts.CirclePlus);
            editEANAditional.SetBinding(BarCodeReader.DefaultQuantityProperty, "DefaultScanQuantity");
            editEANAditional.SetBinding(BarCodeReader.OnSearchCommandProperty, "OnArticleSearchCommand");
            editEANAditional.SetBinding(BarCodeReader.ScanEnabledProperty, "ScanEnabled");
            editEANAditional.SetBinding(BarCodeReader.ScanningProperty, "Scanning");
            articlesGrid.Children.Add(editEANAditional);

            cvItemsAditional = new CollectionView
            {
                StyleId = "cvItemsAditional",
                Margin = new Thickness(6, 0, 6, 0),
                EmptyView = new EmptyDataView(),
                ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical)
                {
                    ItemSpacing = 4
                }
            };
            Grid.SetRow(cvItemsAditional, 1);
            cvItemsAditional.SetBinding(ItemsView.ItemsSourceProperty, "AditionalItems");

            var aditionalItemTemplate = new DataTemplate();
            ((IDataTemplate)aditionalItemTemplate).LoadTemplate = new AditionalItemTemplateLoader
            {
                parentValues = new object[] { aditionalItemTemplate, cvItemsAditional, articlesGrid, articlesTab, tabView, mainGrid, this },
                root = this
            }.LoadDataTemplate;
            cvItemsAditional.ItemTemplate = aditionalItemTemplate;
            articlesGrid.Children.Add(cvItemsAditional);

            articlesTab.Content = articlesGrid;
            tabView.TabItems.Add(articlesTab);

            var orderLinesTab = new TabViewItem
            {
                BackgroundColor = Color.White,
                FontAttributesSelected = FontAttributes.Bold,
                Text = "Linii Comenzi",
                TextColorSelected = Color.Green
            };

            var orderItemsCollectionView = new CollectionView
            {
                Margin = new Thickness(6, 0, 6, 0),
                IsGrouped = true,
                EmptyView = new EmptyDataView()
            };
            orderItemsCollectionView.SetBinding(ItemsView.ItemsSourceProperty, "OrderAditionalItems");

            var groupHeaderTemplate = new DataTemplate();
            ((IDataTemplate)groupHeaderTemplate).LoadTemplate = new OrderGroupHeaderTemplateLoader
            {
                parentValues = new object[] { groupHeaderTemplate, orderItemsCollectionView, orderLinesTab, tabView, mainGrid, this },
                root = this
            }.LoadDataTemplate;
            orderItemsCollectionView.GroupHeaderTemplate = groupHeaderTemplate;

            var groupFooterTemplate = new DataTemplate();
            ((IDataTemplate)groupFooterTemplate).LoadTemplate = new OrderGroupFooterTemplateLoader
            {
                parentValues = new object[] { groupFooterTemplate, orderItemsCollectionView, orderLinesTab, tabView, mainGrid, this },
                root = this
            }.LoadDataTemplate;
            orderItemsCollectionView.GroupFooterTemplate = groupFooterTemplate;

            orderItemsCollectionView.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical)
            {
                ItemSpacing = 0
            };

            var orderItemTemplate = new DataTemplate();
            ((IDataTemplate)orderItemTemplate).LoadTemplate = new OrderItemTemplateLoader
            {
                parentValues = new object[] { orderItemTemplate, orderItemsCollectionView, orderLinesTab, tabView, mainGrid, this },
                root = this
            }.LoadDataTemplate;
            orderItemsCollectionView.ItemTemplate = orderItemTemplate;

            orderLinesTab.Content = orderItemsCollectionView;
            tabView.TabItems.Add(orderLinesTab);

            mainGrid.Children.Add(tabView);

            statusBar = new StatusBarView
            {
                StyleId = "statusBar"
            };
            Grid.SetRow(statusBar, 2);
            statusBar.SetDynamicResource(VisualElement.BackgroundColorProperty, "StatusBarBackground");
            statusBar.SetDynamicResource(StatusBarView.CenterTextColorProperty, "StatusBarForeground");
            statusBar.SetValue(StatusBarView.FontSizeProperty, 12m);
            statusBar.SetBinding(StatusBarView.LeftTextProperty, "UserName");
            statusBar.SetDynamicResource(StatusBarView.LeftTextColorProperty, "StatusBarForeground");
            statusBar.SetBinding(StatusBarView.RightTextProperty, "RecordsNumber");
            statusBar.SetDynamicResource(StatusBarView.RightTextColorProperty, "StatusBarForeground");
            mainGrid.Children.Add(statusBar);

            Content = mainGrid;
        }
    }
}
