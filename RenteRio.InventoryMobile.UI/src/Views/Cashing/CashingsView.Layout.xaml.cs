/*
 * Builds the cashings page in code: a collapsed filter expander, a grouped pull-to-refresh list,
 * the cash and card totals and a status bar, each bound by name to the binding context.
 */
using RenteRio.InventoryMobile.UI.Converters;
using RenteRio.InventoryMobile.UI.ViewModels.Cashing;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.UI.Interfaces;

using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Cashing
{
	public partial class CashingsView : BaseContentPage, IHasCollectionView
	{
		private CashingsView self;
		private Expander exp;
		private CollectionView cvItems;
		private StatusBarView statusBar;

		/// <summary>
		/// The fields are registered in the page's name scope, so FindByName returns these same
		/// instances.
		/// </summary>
		private void InitializeComponent()
		{
			var expanderFilterIconConverter = new ExpanderFilterIconConverter();
			var partenerDescConverter = new PartenerDescConverter();

			self = this;
			exp = new Expander();
			cvItems = new CollectionView();
			statusBar = new StatusBarView();

			var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
			NameScope.SetNameScope(this, nameScope);
			nameScope.RegisterName("self", this);
			nameScope.RegisterName("exp", exp);
			nameScope.RegisterName("cvItems", cvItems);
			nameScope.RegisterName("statusBar", statusBar);

			SetDynamicResource(BackgroundColorProperty, "PageBackground");
			SetBinding(IsBusyProperty, new Binding("IsBusy"));

			var titleView = new TitleView();
			titleView.SetValue(TitleView.TitleProperty, "Încasări");
			titleView.SetBinding(TitleView.RightButtonCommandProperty, new Binding("AddNewRecordCommand"));
			titleView.SetValue(TitleView.RightIconProperty, Fonts.CirclePlus);
			titleView.SetDynamicResource(TitleView.RightIconColorProperty, "TitleColor");
			titleView.SetDynamicResource(TitleView.TitleBackgroundColorProperty, "TitleBackgroundColor");
			titleView.SetDynamicResource(TitleView.TitleColorProperty, "TitleColor");
			titleView.SetValue(TitleView.TitleFontSizeProperty, 20m);
			SetValue(NavigationPage.TitleViewProperty, titleView);

			Resources.Add("ExpanderFilterIconConverter", expanderFilterIconConverter);
			Resources.Add("PartenerDescConverter", partenerDescConverter);

			var rootGrid = new Grid();
			rootGrid.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("auto,*,auto,auto");

			// Filter expander header
			exp.SetValue(Expander.AnimationLengthProperty, 0u);
			exp.SetValue(Expander.IsExpandedProperty, false);

			var headerGrid = new Grid();
			headerGrid.BackgroundColor = Color.White;
			headerGrid.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*,40");

			var dateRangePicker = new DateRangePicker();
			dateRangePicker.SetValue(Frame.BorderColorProperty, Color.White);
			dateRangePicker.SetValue(DateRangePicker.CaptionProperty, "Interval:");
			dateRangePicker.SetValue(Frame.CornerRadiusProperty, 0f);
			dateRangePicker.SetBinding(DateRangePicker.SelectedValueProperty, new Binding("DateRange", BindingMode.TwoWay));
			dateRangePicker.SetValue(DateRangePicker.ShowCancelProperty, false);
			headerGrid.Children.Add(dateRangePicker);

			var filterIcon = new Image();
			Grid.SetColumn(filterIcon, 1);
			filterIcon.Margin = new Thickness(4);
			filterIcon.HeightRequest = 16;
			filterIcon.HorizontalOptions = LayoutOptions.End;
			filterIcon.SetBinding(Image.SourceProperty, new Binding("IsExpanded", converter: expanderFilterIconConverter, source: exp));
			headerGrid.Children.Add(filterIcon);

			exp.SetValue(Expander.HeaderProperty, headerGrid);

			// Filter expander content
			var filterGrid = new Grid();
			filterGrid.Padding = new Thickness(5);
			filterGrid.SetDynamicResource(BackgroundColorProperty, "DialogButtonBackground");
			filterGrid.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("auto,auto,auto");

			var partenerComboBox = new ComboBox();
			Grid.SetRow(partenerComboBox, 0);
			partenerComboBox.SetValue(Frame.BorderColorProperty, Color.LightGray);
			partenerComboBox.SetValue(ComboBox.CaptionProperty, "Partener");
			partenerComboBox.SetBinding(ComboBox.CommandProperty, new Binding("FilterParteneriCommand"));
			partenerComboBox.SetBinding(ComboBox.SelectedValueProperty, new Binding("SelectedPartener"));
			partenerComboBox.SetValue(ComboBox.ShowCancelProperty, true);
			partenerComboBox.SetBinding(ComboBox.TextProperty, new Binding("SelectedPartener", converter: partenerDescConverter));
			filterGrid.Children.Add(partenerComboBox);

			var typeGrid = new Grid();
			Grid.SetRow(typeGrid, 1);
			typeGrid.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("auto,*,auto,*,auto,*");

			var chitantaLabel = new Label();
			chitantaLabel.Text = "Chitante";
			chitantaLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");
			chitantaLabel.VerticalOptions = LayoutOptions.Center;
			typeGrid.Children.Add(chitantaLabel);

			var chitantaCheckBox = new CheckBox();
			Grid.SetColumn(chitantaCheckBox, 1);
			chitantaCheckBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("FilteredChitanta"));
			typeGrid.Children.Add(chitantaCheckBox);

			var avansDecontLabel = new Label();
			Grid.SetColumn(avansDecontLabel, 2);
			avansDecontLabel.Text = "Avans decont";
			avansDecontLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");
			avansDecontLabel.VerticalOptions = LayoutOptions.Center;
			typeGrid.Children.Add(avansDecontLabel);

			var avansDecontCheckBox = new CheckBox();
			Grid.SetColumn(avansDecontCheckBox, 3);
			avansDecontCheckBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("FilteredAvansDecont"));
			typeGrid.Children.Add(avansDecontCheckBox);

			var bancaLabel = new Label();
			Grid.SetColumn(bancaLabel, 4);
			bancaLabel.Text = "Banca";
			bancaLabel.SetDynamicResource(Label.TextColorProperty, "Foreground");
			bancaLabel.VerticalOptions = LayoutOptions.Center;
			typeGrid.Children.Add(bancaLabel);

			var bancaCheckBox = new CheckBox();
			Grid.SetColumn(bancaCheckBox, 5);
			bancaCheckBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("FilteredBanca"));
			typeGrid.Children.Add(bancaCheckBox);

			filterGrid.Children.Add(typeGrid);

			var actionsGrid = new Grid();
			Grid.SetRow(actionsGrid, 2);
			actionsGrid.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("auto,auto,*");

			var printButton = new Button();
			printButton.BackgroundColor = Color.Transparent;
			printButton.SetBinding(Button.CommandProperty, new Binding("PrintCashingHistoryCommand"));
			printButton.FontFamily = "Icons";
			printButton.FontSize = 48;
			printButton.HorizontalOptions = LayoutOptions.Start;
			printButton.Text = Fonts.Printer;
			printButton.SetDynamicResource(Button.TextColorProperty, "Foreground");
			actionsGrid.Children.Add(printButton);

			var shareButton = new Button();
			Grid.SetColumn(shareButton, 1);
			shareButton.BackgroundColor = Color.Transparent;
			shareButton.SetBinding(Button.CommandProperty, new Binding("ShareCashingHistoryCommand"));
			shareButton.FontFamily = "Icons";
			shareButton.FontSize = 48;
			shareButton.HorizontalOptions = LayoutOptions.Start;
			shareButton.Text = Fonts.Download;
			shareButton.SetDynamicResource(Button.TextColorProperty, "Foreground");
			actionsGrid.Children.Add(shareButton);

			filterGrid.Children.Add(actionsGrid);

			exp.SetValue(Expander.ContentProperty, filterGrid);
			rootGrid.Children.Add(exp);

			// Cashings list
			var refreshView = new RefreshView();
			Grid.SetRow(refreshView, 1);
			refreshView.Margin = new Thickness(6, 0, 6, 0);
			refreshView.SetBinding(RefreshView.CommandProperty, new Binding("RefreshCommad"));
			refreshView.SetBinding(RefreshView.IsRefreshingProperty, new Binding("IsRefreshing"));

			cvItems.IsGrouped = true;
			cvItems.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Items"));

			var groupHeaderTemplate = new DataTemplate();
			var groupHeaderLoader = new GroupHeaderTemplateLoader();
			groupHeaderLoader.parentValues = new object[] { groupHeaderTemplate, cvItems, refreshView, rootGrid, this };
			groupHeaderLoader.root = this;
			((IDataTemplate)groupHeaderTemplate).LoadTemplate = groupHeaderLoader.LoadDataTemplate;
			cvItems.GroupHeaderTemplate = groupHeaderTemplate;

			var itemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical);
			itemsLayout.ItemSpacing = 0;
			cvItems.ItemsLayout = itemsLayout;

			cvItems.EmptyView = new EmptyDataView();

			var itemTemplate = new DataTemplate();
			var itemLoader = new CashingItemTemplateLoader();
			itemLoader.parentValues = new object[] { itemTemplate, cvItems, refreshView, rootGrid, this };
			itemLoader.root = this;
			((IDataTemplate)itemTemplate).LoadTemplate = itemLoader.LoadDataTemplate;
			cvItems.ItemTemplate = itemTemplate;

			var groupFooterTemplate = new DataTemplate();
			var groupFooterLoader = new GroupFooterTemplateLoader();
			groupFooterLoader.parentValues = new object[] { groupFooterTemplate, cvItems, refreshView, rootGrid, this };
			groupFooterLoader.root = this;
			((IDataTemplate)groupFooterTemplate).LoadTemplate = groupFooterLoader.LoadDataTemplate;
			cvItems.GroupFooterTemplate = groupFooterTemplate;

			refreshView.Content = cvItems;
			rootGrid.Children.Add(refreshView);

			// Totals
			var totalsGrid = new Grid();
			Grid.SetRow(totalsGrid, 2);
			totalsGrid.Padding = new Thickness(10, 0, 10, 0);
			totalsGrid.BackgroundColor = Color.LightGoldenrodYellow;
			totalsGrid.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("auto,*");
			totalsGrid.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("auto,auto");

			var totalCashCaption = new Label();
			totalCashCaption.FontAttributes = FontAttributes.Bold;
			totalCashCaption.FontSize = Device.GetNamedSize(NamedSize.Header, typeof(Label));
			totalCashCaption.Text = "Total cash:";
			totalCashCaption.TextColor = Color.Red;
			totalsGrid.Children.Add(totalCashCaption);

			var totalCashValue = new Label();
			Grid.SetColumn(totalCashValue, 1);
			totalCashValue.FontAttributes = FontAttributes.Bold;
			totalCashValue.FontSize = Device.GetNamedSize(NamedSize.Header, typeof(Label));
			totalCashValue.HorizontalTextAlignment = TextAlignment.End;
			totalCashValue.SetBinding(Label.TextProperty, new Binding("TotalCashings", stringFormat: "{0:N} RON"));
			totalCashValue.TextColor = Color.Red;
			totalsGrid.Children.Add(totalCashValue);

			var totalCardCaption = new Label();
			Grid.SetRow(totalCardCaption, 1);
			totalCardCaption.FontAttributes = FontAttributes.Bold;
			totalCardCaption.FontSize = Device.GetNamedSize(NamedSize.Header, typeof(Label));
			totalCardCaption.Text = "Total card:";
			totalsGrid.Children.Add(totalCardCaption);

			var totalCardValue = new Label();
			Grid.SetRow(totalCardValue, 1);
			Grid.SetColumn(totalCardValue, 1);
			totalCardValue.FontAttributes = FontAttributes.Bold;
			totalCardValue.FontSize = Device.GetNamedSize(NamedSize.Header, typeof(Label));
			totalCardValue.HorizontalTextAlignment = TextAlignment.End;
			totalCardValue.SetBinding(Label.TextProperty, new Binding("TotalPOS", stringFormat: "{0:N} RON"));
			totalsGrid.Children.Add(totalCardValue);

			rootGrid.Children.Add(totalsGrid);

			// Status bar
			Grid.SetRow(statusBar, 3);
			statusBar.SetDynamicResource(BackgroundColorProperty, "StatusBarBackground");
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
