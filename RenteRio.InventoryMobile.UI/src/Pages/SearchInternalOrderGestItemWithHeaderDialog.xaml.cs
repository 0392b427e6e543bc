/*
 * Fetches order item rows from the internal service for the dialog's _codGestiune and _deschise
 * filters, keeps rows with QuantityRemained above zero and groups them under their order header
 * for display. Rows whose CodItem was passed to the constructor start out selected. OnLoaded runs
 * the load, and OnSearch builds filtered views from the loaded _items, so a search before loading
 * shows nothing. Callers read SelectedGroups and DeletedSelectedItems afterwards to see which
 * orders hold a selected row and which preselected rows were unticked.
 */
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.UI.ViewModels.Internal;
using RenteRio.WinMENTOR.API.Models.Interne.Requests;
using RenteRio.XamarinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchInternalOrderGestItemWithHeaderDialog
    {
        private int? _codGestiune;
        private bool _deschise;
        /// <summary>
        /// Item codes that start selected and the baseline that DeletedSelectedItems compares
        /// against; null means nothing was preselected.
        /// </summary>
        private IEnumerable<int> _selectedItemsId;
        /// <summary>
        /// Full grouped result of the last load. It is null before loading, after a failed load or
        /// when the response has no items, and it is empty when every row has nothing remaining.
        /// Searching never replaces it.
        /// </summary>
        private GroupedInternalGestOrderItemHeaderViewModel[] _items;
        private readonly IInternalService _internalService;

        /// <summary>
        /// Works on the full list, not the filtered view, and returns groups that contain at least
        /// one selected row. It is empty until data has loaded.
        /// </summary>
        public IEnumerable<GroupedInternalGestOrderItemHeaderViewModel> SelectedGroups
        {
            get
            {
                if (_items == null)
                    return Enumerable.Empty<GroupedInternalGestOrderItemHeaderViewModel>();

                return _items.Where(group => group.Any(item => item.Selected));
            }
        }

        public IEnumerable<InternalGestOrderItemWithHeaderSelectedViewModel> DeletedSelectedItems
        {
            get
            {
                if (_selectedItemsId == null || _items == null)
                    return Enumerable.Empty<InternalGestOrderItemWithHeaderSelectedViewModel>();

                // Preselected rows that are now unticked. For example, with ids {5, 7} and row 7
                // unticked, this yields row 7. A code that appears in several groups yields every
                // unticked copy.
                return _items.SelectMany(g => g.Where(i => _selectedItemsId.Contains(i.CodItem) && !i.Selected));
            }
        }

        /// <summary>
        /// Only stores the arguments, and nothing is fetched until OnLoaded runs.
        /// </summary>
        public SearchInternalOrderGestItemWithHeaderDialog(string description, IInternalService internalService, int? codGestiune, bool deschise, IEnumerable<int> selectedItemsId = null) : base(Fonts.Search, description, "Bine", false, false)
        {
            InitializeComponent();
            _internalService = internalService;
            _codGestiune = codGestiune;
            _deschise = deschise;
            _selectedItemsId = selectedItemsId;
        }

        /// <summary>
        /// Exceptions cannot escape this async void method, because LoadData catches them and
        /// passes them to App.ExceptionHandler.
        /// </summary>
        protected override async void OnLoaded()
        {
            base.OnLoaded();
            await LoadData();
        }

        private async System.Threading.Tasks.Task LoadData()
        {
            try
            {
                // Clears the list before fetching so a reload never shows stale groups. If the
                // call fails, _items stays null and the list stays empty.
                ItemsSource = null;
                _items = null;
                IsBusy = true;

                // The request is scoped by the current firm and sub-unit codes from DataSource and
                // by the dialog's filter values.
                var response = await _internalService.ComenziInterneDeLaGestiuniItemsWithHeaders(DataSource.Instance.CurrentWMFirma.Cod,
                                                                                                  DataSource.Instance.CurrentSubunitate.Cod, new WMComenziInterneItemsWithHeadersRequest()
                                                                                                  {
                                                                                                      CodGestiune = _codGestiune,
                                                                                                      Deschise = _deschise,
                                                                                                  });
                // Transport failures and application-level failures are both thrown, so both reach
                // the single catch below.
                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception(response.StatusMessage);
                }
                else if (!response.Data.Success)
                {
                    throw new Exception(response.Data.ErrorMessage);
                }

                if (response.Data.Items != null && response.Data.Items.Count() > 0)
                {
                    var groups = new List<GroupedInternalGestOrderItemHeaderViewModel>();

                    // Rows are ordered newest DataDocument first, so groups appear in that order.
                    // A row joins a group by Cod, SerieDocument and NumarDocument through a linear
                    // search, so rows of one order need not be adjacent. The header fields come
                    // from the first row seen for that order.
                    foreach (var order in response.Data.Items.Where(x => x.QuantityRemained > 0).OrderByDescending(x => x.DataDocument))
                    {
                        var group = groups.FirstOrDefault(x => x.CodComanda == order.Cod && x.SerieDocument == order.SerieDocument && x.NumarDocument == order.NumarDocument);
                        if (group == null)
                        {
                            group = new GroupedInternalGestOrderItemHeaderViewModel()
                            {
                                CodComanda = order.Cod,
                                SerieDocument = order.SerieDocument,
                                NumarDocument = order.NumarDocument,
                                DataDocument = order.DataDocument,
                                Note = order.Note,
                                SimbolMoneda = order.SimbolMoneda,
                            };
                            groups.Add(group);
                        }

                        var vm = group;

                        // ShowValues is false when no user is signed in or the user lacks the
                        // price permission. Selected reflects only the constructor's ids.
                        var add = new InternalGestOrderItemWithHeaderSelectedViewModel()
                        {
                            ArticleName = order.ArticleName,
                            CodContImplicit = order.CodContImplicit,
                            CodGestiuneImplicita = order.CodGestiuneImplicita,
                            CodItem = order.CodItem,
                            CodUmPrincipala = order.CodUmPrincipala,
                            CodUmSecundara = order.CodUmSecundara,
                            DataExtensionsItem = order.DataExtensionsItem,
                            DeliveryTime = order.DeliveryTime,
                            Discount = order.Discount,
                            DiscountName = order.DiscountName,
                            ExternalCode = order.ExternalCode,
                            IdArticle = order.IdArticle,
                            IdArticleObject = order.IdArticleObject,
                            InternalCode = order.InternalCode,
                            ParitateUmSecundara = order.ParitateUmSecundara,
                            Price = order.Price,
                            QuantityAccepted = order.QuantityAccepted,
                            QuantityOrdered = order.QuantityOrdered,
                            QuantityRemained = order.QuantityRemained,
                            RegularPrice = order.RegularPrice,
                            SimbolGestiuneImplicita = order.SimbolGestiuneImplicita,
                            UmPrincipala = order.UmPrincipala,
                            UmSecundara = order.UmSecundara,
                            Selected = _selectedItemsId?.Contains(order.CodItem) ?? false,
                            ShowValues = App.AuthenticationService.CurrentUser?.Can(Mobitools.Services.Abstractions.Authentication.Permission.VanzariSeeItemsPrices) ?? false
                        };

                        vm.Add(add);
                    }

                    _items = groups.ToArray();
                }

                // This may be null when the response held no items.
                ItemsSource = _items;
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override async void OnSearch(string text)
        {
            base.OnSearch(text);

            try
            {
                IsBusy = true;

                // Blank or whitespace-only text restores the full list.
                if (string.IsNullOrWhiteSpace(text))
                    ItemsSource = _items;
                else
                {
                    // Builds new group objects but reuses the same row instances. A tick made in
                    // the filtered view therefore also changes _items and shows up in
                    // SelectedGroups and DeletedSelectedItems. If _items is null, the result and
                    // ItemsSource are null.
                    var filtered = _items?.Select(group =>
                    {
                        var x = new GroupedInternalGestOrderItemHeaderViewModel()
                        {
                            CodComanda = group.CodComanda,
                            SerieDocument = group.SerieDocument,
                            NumarDocument = group.NumarDocument,
                            DataDocument = group.DataDocument,
                            Note = group.Note,
                            SimbolMoneda = group.SimbolMoneda,
                        };

                        // A row matches on a case-insensitive substring of ArticleName,
                        // InternalCode or ExternalCode, so "abc" matches "XABCY". Empty fields are
                        // skipped.
                        foreach (var item in group.Where(i =>
                    ((!string.IsNullOrEmpty(i.ArticleName) && i.ArticleName.Contains(text, StringComparison.OrdinalIgnoreCase))
                     || (!string.IsNullOrEmpty(i.InternalCode) && i.InternalCode.Contains(text, StringComparison.OrdinalIgnoreCase))
                     || (!string.IsNullOrEmpty(i.ExternalCode) && i.ExternalCode.Contains(text, StringComparison.OrdinalIgnoreCase))
                    )))
                        {
                            x.Add(item);
                        }

                        return x;
                    })
                    .Where(g => g.Any()).ToArray();
                    ItemsSource = filtered;
                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
