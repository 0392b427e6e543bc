/*
 * Builds the article detail page in code: a grouped CollectionView over a single article, with its
 * header made by CreateArticolDetaliatLayout and its cards by ArticolDetaliatTemplate, plus a
 * status bar that counts the records. The constructor must call InitializeComponent before it
 * touches cvData or statusBar, since both are created there.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.XamarinForms;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArticolDetaliatPage : BaseContentPage
    {
        private BaseContentPage self;
        private CollectionView cvData;
        private StatusBarView statusBar;

        public ArticolDetaliatPage(GroupedWMArticolDetaliat groupedItems)
        {            
            InitializeComponent();            
            // Wrapped in a one-element array because the view is grouped: the whole item becomes
            // the single group, and its records are that group's items.
            cvData.ItemsSource = new GroupedWMArticolDetaliat[] { groupedItems };
            // Overwrites the "0 înregistrări" placeholder set during initialization.
            statusBar.RightText = $"{groupedItems.Count()} înregistrari";            
        }

        private void InitializeComponent()
        {
            self = this;
            Title = "Detaliu articol";
            SetDynamicResource(BackgroundColorProperty, "PageBackground");

            var grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var emptyView = new CollectionViewEmptyView();
            emptyView.SetValue(CollectionViewEmptyView.EmptyTextProperty, "Scanează un cod de bare");
            emptyView.SetValue(CollectionViewEmptyView.FontSizeProperty, 15m);

            cvData = new CollectionView
            {
                StyleId = "cvData",
                Margin = new Thickness(10, 2, 10, 2),
                IsGrouped = true,
                SelectionMode = SelectionMode.None,
                ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 10 },
                EmptyView = emptyView,
                GroupHeaderTemplate = new DataTemplate(CreateArticolDetaliatLayout),
                ItemTemplate = new DataTemplate(new ArticolDetaliatTemplate().LoadDataTemplate)
            };
            Grid.SetRow(cvData, 0);
            grid.Children.Add(cvData);

            statusBar = new StatusBarView { StyleId = "statusBar" };
            Grid.SetRow(statusBar, 1);
            statusBar.SetDynamicResource(BackgroundColorProperty, "StatusBarBackground");
            statusBar.SetValue(StatusBarView.FontSizeProperty, 12m);
            statusBar.SetValue(StatusBarView.RightTextProperty, "0 înregistrări");
            statusBar.SetDynamicResource(StatusBarView.RightTextColorProperty, "StatusBarForeground");
            grid.Children.Add(statusBar);

            Content = grid;
        }
    }
}
