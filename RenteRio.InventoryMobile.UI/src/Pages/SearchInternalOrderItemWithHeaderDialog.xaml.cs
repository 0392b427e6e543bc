/*
 * Shows a picker dialog that loads internal order lines from the service, groups them under their
 * order header and lets the user search and tick items. The constructor stores the request filters
 * and the ids of items already chosen. OnLoaded then runs LoadData, which keeps the fetched lines
 * that still have quantity remaining, groups them and marks the preselected ones. OnSearch shows
 * filtered copies of those groups without changing _items. SelectedGroups and DeletedSelectedItems
 * read the final tick state from _items once the user is done.
 */
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.UI.ViewModels.Internal;
using RenteRio.WinMENTOR.Sdk.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchInternalOrderItemWithHeaderDialog : RenteRio.XamarinForms.BasePickerDialog
    {
        private int? _codGestiune;
        private bool _deschise;
        private TipDocComandaInterna _tipDocComandaInterna;
        /// <summary>
        /// Ids of items chosen before the dialog opened; they are ticked on load and compared
        /// against in DeletedSelectedItems.
        /// </summary>
        private IEnumerable<int> _selectedItemsId;
        /// <summary>
        /// Full grouped result of the last load; it stays null when the request fails or returns no
        /// lines.
        /// </summary>
        private GroupedInternalOrderItemHeaderViewModel[] _items;
        private IInternalService _internalService;

        public IEnumerable<GroupedInternalOrderItemHeaderViewModel> SelectedGroups
        {
            get
            {
                if (_items is null)
                    return Enumerable.Empty<GroupedInternalOrderItemHeaderViewModel>();

                // Each returned group is whole, so it can also contain unticked items; a group
                // with no ticked item is left out.
                return _items.Where(group => group.Any(item => item.Selected));
            }
        }

        public IEnumerable<InternalOrderItemWithHeaderSelectedViewModel> DeletedSelectedItems
        {
            get
            {
                if (_selectedItemsId is null || _items is null)
                    return Enumerable.Empty<InternalOrderItemWithHeaderSelectedViewModel>();

                // Items that were preselected on entry but are now unticked, meaning the user
                // removed them from the selection.
                return _items.SelectMany(g => g.Where(i => _selectedItemsId.Contains(i.CodItem) && !i.Selected));
            }
        }

        /// <summary>
        /// Passing null for selectedItemsId means nothing is preselected, and DeletedSelectedItems
        /// then stays empty.
        /// </summary>
        public SearchInternalOrderItemWithHeaderDialog(string description, IInternalService internalService, int? codGestiune, TipDocComandaInterna tipDocComandaInterna, bool deschise, IEnumerable<int> selectedItemsId = null) : base(RenteRio.XamarinForms.Fonts.Search, description, "Bine", false, false)
        {
            InitializeComponent();
            _internalService = internalService;
            _codGestiune = codGestiune;
            _tipDocComandaInterna = tipDocComandaInterna;
            _deschise = deschise;
            _selectedItemsId = selectedItemsId;
        }

        /// <summary>
        /// async void, so nothing awaits the load; LoadData catches its own exceptions.
        /// </summary>
        protected override async void OnLoaded()
        {
            base.OnLoaded();
            await LoadData();
        }

        private async Task LoadData()
        {
            try
            {
                // Cleared before the request so a failed load leaves an empty list, and both
                // selection properties return empty instead of stale data.
                ItemsSource = null;
                _items = null;
                IsBusy = true;

                var response = await _internalService.GetInternalOrdersItemsWithHeaders(Core.DataManager.DataSource.Instance.CurrentWMFirma.Cod,
                    Core.DataManager.DataSource.Instance.CurrentSubunitate.Cod, new WinMENTOR.API.Models.Interne.Requests.WMComenziInterneItemsWithHeadersRequest
                    {
                        CodGestiune = _codGestiune,
                        Deschise = _deschise,
                        TipDocComandaInterna = _tipDocComandaInterna
                    });

                // Transport failure and a server-reported failure are both turned into exceptions
                // so they go through the single catch below.
                if (!response.IsSuccessStatusCode)
                    throw new Exception(response.StatusMessage);

                if (!response.Data.Success)
                    throw new Exception(response.Data.ErrorMessage);

                var items = response.Data.Items;

                if (items != null && items.Count() > 0)
                {
                    List<GroupedInternalOrderItemHeaderViewModel> list = new List<GroupedInternalOrderItemHeaderViewModel>();

                    // Lines with QuantityRemained of zero or less are dropped, so an order whose
                    // lines are all fulfilled gets no group.
                    foreach (var order in items.Where(x => x.QuantityRemained > 0))
                    {
                        // Groups are keyed on Cod, SerieDocument and NumarDocument together, using
                        // a linear search. For example, two lines with Cod 5 and NumarDocument 10
                        // share one group, while Cod 5 with NumarDocument 11 starts a second
                        // group.
                        var g = list.FirstOrDefault(x => x.CodComanda == order.Cod && x.SerieDocument == order.SerieDocument && x.NumarDocument == order.NumarDocument);

                        if (g is null)
                        {
                            g = new GroupedInternalOrderItemHeaderViewModel
                            {
                                CodComanda = order.Cod,
                                SerieDocument = order.SerieDocument,
                                NumarDocument = order.NumarDocument,
                                DataDocument = order.DataDocument,
                                Note = order.Note,
                                SimbolMoneda = order.SimbolMoneda
                            };
                            list.Add(g);
                        }

                        // Selected is true only when the line's CodItem was among the preselected
                        // ids.
                        var item = new InternalOrderItemWithHeaderSelectedViewModel()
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
                            Selected = _selectedItemsId?.Contains(order.CodItem) ?? false
                        };

                        g.Add(item);
                    }

                    // If every line was filtered out, _items becomes an empty array rather than
                    // null.
                    _items = list.ToArray();
                }

                // Set even when nothing was loaded, in which case the list shows null.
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

                // Blank text, or no loaded data, restores the unfiltered groups.
                if (string.IsNullOrWhiteSpace(text) || _items is null)
                {
                    ItemsSource = _items;

                    return;
                }

                // New group objects are built for each search so _items keeps its full contents.
                // The items inside are the same instances, so ticking an item in a filtered view
                // also updates it in _items.
                var filteredGroupedItems = _items.Select(group =>
                {
                    var filtered = new GroupedInternalOrderItemHeaderViewModel()
                    {
                        CodComanda = group.CodComanda,
                        SerieDocument = group.SerieDocument,
                        NumarDocument = group.NumarDocument,
                        DataDocument = group.DataDocument,
                        Note = group.Note,
                        SimbolMoneda = group.SimbolMoneda
                    };

                    // Because && binds tighter than ||, each field is checked as its own non-empty
                    // and case-insensitive substring test, and a match on any of the three fields
                    // keeps the item.
                    foreach (var item in group.Where(i => !string.IsNullOrEmpty(i.ArticleName) && i.ArticleName.Contains(text, StringComparison.OrdinalIgnoreCase) ||
                                        !string.IsNullOrEmpty(i.InternalCode) && i.InternalCode.Contains(text, StringComparison.OrdinalIgnoreCase) ||
                                        !string.IsNullOrEmpty(i.ExternalCode) && i.ExternalCode.Contains(text, StringComparison.OrdinalIgnoreCase)))
                    {

                       filtered.Add(item);
                    }

                    // Groups left with no matching item are removed after this projection, so only
                    // headers with hits are shown.
                    return filtered;

                }).Where(g => g.Any()).ToArray();

                ItemsSource = filteredGroupedItems;
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                // Runs on the early return for blank text as well, so the busy indicator never
                // stays on.
                IsBusy = false;
            }
        }
    }
}
