using RenteRio.InventoryMobile.Core.Abstractions.ApiClient;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.Contracts.WinMENTOR.Costuri;
using RenteRio.InventoryMobile.UI.Enums;
using RenteRio.InventoryMobile.UI.Helpers;
using RenteRio.InventoryMobile.UI.ViewModels.Stocks;
using RenteRio.Mobitools.Services;
using RenteRio.Mobitools.Services.Abstractions.ApiClient;
using RenteRio.Mobitools.Services.Abstractions.Auth;
using RenteRio.Mobitools.Services.Abstractions.Dialogs;
using RenteRio.Mobitools.Services.Abstractions.Navigation;
using RenteRio.Mobitools.Services.Abstractions.Storage;
using RenteRio.Mobitools.Services.Abstractions.UI;
using RenteRio.Mobitools.Services.Abstractions.Utils;
using RenteRio.Mobitools.Services.Abstractions.Vibration;
using RenteRio.Mobitools.Services.Auth;
using RenteRio.Mobitools.Services.UI;
using RenteRio.WinMENTOR.API.Models;
using RenteRio.WinMENTOR.API.Models.Requests;
using RenteRio.WinMENTOR.API.Models.Requests.Articles;
using RenteRio.WinMENTOR.API.Models.Requests.Stocks;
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
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InfoArticlePage : BaseContentPage, IBarcodeScanner
    {
        public InfoArticlePage()
        {
            InitializeComponent();
        }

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
            btnGestiune.SetValue(Layout.PaddingProperty, new Thickness(0));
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
                ItemTemplate = new DataTemplate(LoadDataTemplate)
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
            // Focus goes to the entry on every appearance so a scan can be typed straight in.
            editEAN.FocusEntry();
            base.OnAppearing();
        }

        private async void editEAN_BarcodeScanned(object sender, string e)
        {
            VisualStateManager.GoToState(editEAN, "Default");
            await GetArticles(e);
        }

        private async void editEAN_OnSearchClick(object sender, EventArgs e)
        {
            await this.WrapAction(async delegate
            {
                // Prefixing with an empty string turns a null entry text into "", so the lookup
                // never receives null.
                await GetArticles(""+editEAN.Text);
            });
        }

        /// <summary>
        /// Loads the articles matching a scanned or typed EAN or code into the list and shows their
        /// count. A failed lookup is logged and shown as an alert, and the previous list and count
        /// stay as they were.
        /// </summary>
        private async Task GetArticles(string eanOrCode)
        {
            try
            {
                cvData.ItemsSource = await DataService.GetInfoArticleAsync(SqlSourceType.ALL, eanOrCode, "", "", "");
                // ItemsSource is only typed as IEnumerable, so it is cast to object to count it.
                // This enumerates the result a second time.
                statusBar.RightText = "" + cvData.ItemsSource.Cast<object>().Count() + " înregistrări";
            }
            catch (Exception ex)
            {
                LogService.Error(ex);
                await this.ShowAlert("" + ex.Message);
            }
        }

        private async void btnGestiune_Clicked(object sender, EventArgs e)
        {
            await this.WrapAction(async delegate
            {
                List<GetStocksResponseItem> items = await DataService.GetStocksAsync();
                // Stock rows repeat per article, so grouping by IdGest leaves each warehouse once,
                // in first-seen order.
                var itemsGrouped = items.GroupBy(item => item.IdGest);
                var list = new List<string>();
                foreach (var itemGrouped in itemsGrouped)
                {
                    list.Add(itemGrouped.Key);
                }

                string act = await this.DisplayActionSheet("", "Renunță", null, list.ToArray());

                // The sheet returns null or the cancel text when dismissed. Only a real warehouse
                // choice updates the button and the saved preference.
                if (act != null && act != "Renunță")
                {
                    btnGestiune.Text = act;
                    // This key persists the choice across sessions. Readers of the saved warehouse
                    // must use the same key.
                    Preferences.Set("InfoArticlePage.Gestiune", act);
                }
            });
        }
    }
}
