/*
 * Builds the article-info page in code as a four-row grid: a barcode reader on top, a button, an
 * article list that shows a scan prompt when empty, and a status bar. It focuses the scanner
 * whenever the page appears.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Mobitools.Services;
using RenteRio.WinMENTOR.API.Models;
using RenteRio.XamarinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
    public partial class InfoArticlePage : BaseContentPage, IBarcodeScanner
    {
        private InfoArticlePage self;
        private BarCodeReader editEAN;
        private ButtonEx btnGestiune;
        private CollectionView cvData;
        private StatusBarView statusBar;

        private void InitializeComponent()
        {
            self = this;
            Title = "Info articol";
            SetDynamicResource(BackgroundColorProperty, "PageBackground");

            var grid = new Grid
            {
                RowSpacing = 1
            };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            editEAN = new BarCodeReader
            {
                Margin = new Thickness(0, 2, 0, 2),
                BackgroundColor = Color.White
            };
            editEAN.BarcodeScanned += editEAN_BarcodeScanned;
            editEAN.OnSearchClick += editEAN_OnSearchClick;
            editEAN.SetValue(BarCodeReader.ScanEnabledProperty, true);
            editEAN.SetValue(BarCodeReader.SearchModeProperty, true);
            editEAN.ShowSearchButton = true;
            grid.Children.Add(editEAN);

            btnGestiune = new ButtonEx
            {
                Margin = new Thickness(10, 2, 10, 2),
                HeightRequest = 40
            };
            Grid.SetRow(btnGestiune, 1);
            btnGestiune.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));
            btnGestiune.SetValue(ButtonEx.FontSizeProperty, 15m);
            btnGestiune.OnClick += btnGestiune_Clicked;
            grid.Children.Add(btnGestiune);

            var emptyView = new CollectionViewEmptyView();
            emptyView.SetValue(CollectionViewEmptyView.EmptyTextProperty, "Scanează un cod de bare");
            emptyView.SetValue(CollectionViewEmptyView.FontSizeProperty, 15m);

            cvData = new CollectionView
            {
                Margin = new Thickness(10, 2, 10, 2),
                SelectionMode = SelectionMode.None,
                EmptyView = emptyView,
                ItemTemplate = CreateArticleTemplate()
            };
            Grid.SetRow(cvData, 2);
            grid.Children.Add(cvData);

            statusBar = new StatusBarView();
            Grid.SetRow(statusBar, 3);
            statusBar.SetDynamicResource(BackgroundColorProperty, "StatusBarBackground");
            statusBar.SetValue(StatusBarView.FontSizeProperty, 12m);
            statusBar.SetValue(StatusBarView.RightTextProperty, "0 înregistrări");
            statusBar.SetDynamicResource(StatusBarView.RightTextColorProperty, "StatusBarForeground");
            grid.Children.Add(statusBar);

            Content = grid;
        }

        protected override void OnAppearing()
        {
            // The barcode entry gets focus each time the page appears, so a scan can go straight
            // into it.
            editEAN.FocusEntry();
            base.OnAppearing();
        }
    }
}
