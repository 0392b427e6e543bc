/*
 * Shows a searchable picker of internal production order lines that still have quantity left,
 * grouped under their order headers. When the page loads, LoadData asks the internal service for
 * launched or confirmed orders, filtered by the stored management code and open flag. It then
 * turns the flat rows into one header group per order, each holding one finished-product item with
 * that item's materials. OnSearch filters that loaded list without changing it. Callers read
 * SelectedGroups and DeletedSelectedItems once the user is done; both are computed from `_items`
 * each time they are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenteRio.InventoryMobile.Core;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.UI.ViewModels.Internal;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.WinMENTOR.API.Models.Interne.Requests;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using RenteRio.XamarinForms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchInternalProdOrderItemWithHeaderDialog : BasePickerDialog
    {
        /// <summary>
        /// Passed unchanged into the request on every load; nothing else in the page reads them.
        /// </summary>
        private int? _codGestiune;
        private bool _deschise;
        /// <summary>
        /// Item codes that came in as already selected. They preselect matching rows on load and
        /// are used later to spot rows that have since been unticked; null means none.
        /// </summary>
        private IEnumerable<int> _selectedItemsId;
        /// <summary>
        /// The full loaded list. It stays null until a load finds data, and OnSearch never replaces
        /// it, so clearing the search text restores it.
        /// </summary>
        private GroupedInternalProdOrderItemHeaderViewModel[] _items;
        private IInternalService _internalService;

        /// <summary>
        /// Yields only groups with at least one ticked item; the groups come back whole, unticked
        /// items included.
        /// </summary>
        public IEnumerable<GroupedInternalProdOrderItemHeaderViewModel> SelectedGroups
        {
            get
            {
                if (_items is null)
                {
                    return Enumerable.Empty<GroupedInternalProdOrderItemHeaderViewModel>();
                }
                return _items.Where(group => group.Any(item => item.Selected));
            }
        }

        /// <summary>
        /// Items that were preselected but are no longer ticked. For example, opened with codes {5,
        /// 9} and item 9 then unticked: only item 9 is returned, and an item ticked only during
        /// this session is never returned.
        /// </summary>
        public IEnumerable<InternalProdOrderItemWithHeaderSelectedViewModel>
            DeletedSelectedItems
        {
            get
            {
                if (_selectedItemsId is null || _items is null)
                {
                    return Enumerable.Empty<InternalProdOrderItemWithHeaderSelectedViewModel>();
                }

                return _items
                    .SelectMany(g => g
                        .Where(i => _selectedItemsId.Contains(i.CodItem) && !i.Selected));
            }
        }

        /// <summary>
        /// Only stores its arguments; no data is requested until OnLoaded runs.
        /// </summary>
        public SearchInternalProdOrderItemWithHeaderDialog(string description,
            IInternalService internalService, int? codGestiune, bool deschise,
            IEnumerable<int> selectedItemsId = default) : base(
            Fonts.Search,
            description,
            "Bine", false, false)
        {
            InitializeComponent();
            _internalService = internalService;
            _codGestiune = codGestiune;
            _deschise = deschise;
            _selectedItemsId = selectedItemsId;
        }

        /// <summary>
        /// Any failure is handled inside LoadData, so this async void override does not itself pass
        /// exceptions back to its caller.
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
                // Clears both first so stale rows vanish during the request, and so an early
                // return below leaves an empty picker rather than old data.
                ItemsSource = null;
                _items = null;

                IsBusy = true;
                // Scoped to the current company and subunit from DataSource, and asks only for
                // orders in the launched or confirmed state.
                var apiResult = await _internalService.ComenziInterneProductieItems(
                    DataSource.Instance.CurrentWMFirma.Cod,
                    DataSource.Instance.CurrentSubunitate.Cod,
                    new WMComenziInterneProductieItemsRequest
                    {
                        CodGestiune = _codGestiune,
                        Deschise = _deschise,
                        Stari = new[]
                        {
                            WMComandaInternaProductieHeader.StareEnum.ComandaLansata,
                            WMComandaInternaProductieHeader.StareEnum
                                .ComandaConfirmata
                        }
                    });

                // Transport failure and business failure are checked separately; both end up in
                // the catch below through App.ExceptionHandler.
                if (!apiResult.IsSuccessStatusCode)
                {
                    throw new Exception(apiResult.StatusMessage);
                }

                if (!apiResult.Data.Success)
                {
                    throw new Exception(apiResult.Data.ErrorMessage);
                }

                // Returning here leaves ItemsSource and `_items` null; the finally block still
                // clears IsBusy.
                if (apiResult.Data.Items is null || apiResult.Data.Items.Length == 0)
                {
                    return;
                }

                var list = new List<GroupedInternalProdOrderItemHeaderViewModel>();

                // Rows with nothing remaining are dropped before grouping, for materials as well
                // as products. GroupBy keeps the order in which keys first appear, so after the
                // descending sort each order's group comes out by its newest document date, latest
                // first.
                foreach (var group in apiResult.Data.Items
                             .Where(x => x.QuantityRemained > 0)
                             .OrderByDescending(x => x.DataDocument).GroupBy(x => x.Cod)
                             .Select(g => new
                                 { Key = g.Key, Items = g.ToArray() })
                             .ToArray())
                {
                    // Every row of a group shares the order code, so the first row serves as the
                    // source for the header fields.
                    var header =
                        group.Items.FirstOrDefault();

                    var lhv = new GroupedInternalProdOrderItemHeaderViewModel
                    {
                        CodComanda = header.Cod,
                        SerieDocument = header.SerieDocument,
                        NumarDocument = header.NumarDocument,
                        DataDocument = header.DataDocument,
                        Note = header.Note,
                        SimbolMoneda = header.SimbolMoneda
                    };

                    // The header is added before its items are built, so an order whose items are
                    // all skipped below still shows as a group with no items.
                    list.Add(lhv);

                    // One entry per order line. For example, rows for CodItem 3 with two
                    // ConsumMaterie rows and one Productie row become one product item carrying
                    // two materials.
                    foreach (var ig in group.Items
                                 .GroupBy(x => x.CodItem)
                                 .Select(g => new
                                     { CodItem = g.Key, Items = g.ToArray() })
                                 .ToArray())
                    {
                        var materials = ig.Items.Where(x =>
                            x.ArticleType == TipArticolComandaInterna.ConsumMaterie).ToArray();

                        // A line with no remaining material rows is skipped entirely, even when it
                        // has a finished product.
                        if (materials.Length == 0)
                        {
                            continue;
                        }
                        var mats = new List<InternalProdOrderMatItemViewModel>();
                        
                        // ShowValues is worked out again for each material from the current user's
                        // permission and is false when no user is signed in.
                        foreach (var mat in materials)
                        {
                            mats.Add(new InternalProdOrderMatItemViewModel
                            {
                                CodProdMat = mat.CodProdMat,
                                CodItem = mat.CodItem,
                                IdArticleObject = mat.IdArticleObject,
                                IdArticle = mat.IdArticle,
                                InternalCode = mat.InternalCode,
                                ExternalCode = mat.ExternalCode,
                                CantitateReteta = mat.CantitateReteta,
                                ArticleName = mat.ArticleName,
                                QuantityOrdered = mat.QuantityOrdered,
                                QuantityAccepted = mat.QuantityAccepted,
                                QuantityRemained = mat.QuantityRemained,
                                CodUmPrincipala = mat.CodUmPrincipala,
                                UmPrincipala = mat.UmPrincipala,
                                CodUmSecundara = mat.CodUmSecundara,
                                UmSecundara = mat.UmSecundara,
                                ParitateUmSecundara = mat.ParitateUmSecundara,
                                DeliveryTime = mat.DeliveryTime,
                                Price = mat.Price,
                                RegularPrice = mat.RegularPrice,
                                DiscountName = mat.DiscountName,
                                Discount = mat.Discount,
                                CodGestiuneImplicita = mat.CodGestiuneImplicita,
                                SimbolGestiuneImplicita = mat.SimbolGestiuneImplicita,
                                CodContImplicit = mat.CodContImplicit,
                                DataExtensionsItem = mat.DataExtensionsItem,
                                ShowValues = App.AuthenticationService.CurrentUser
                                    ?.Can(Permission.InternalReceiptValuesView) ?? false
                            });
                        }
                        var finalProducts = ig.Items.Where(x =>
                            x.ArticleType == TipArticolComandaInterna.Productie).ToArray();

                        // A line that has materials but no remaining finished-product row is
                        // skipped.
                        if (finalProducts.Length == 0)
                        {
                            continue;
                        }

                        // More than one finished product for a line stops the whole load, since
                        // the message goes to the catch block and ItemsSource is never assigned.
                        // The Romanian message names the item code and the order code.
                        if (finalProducts.Length > 1)
                        {
                            throw new Exception(String.Format(
                                "S-a găsit mai mult de un produs finit pentru articolul {0} în comanda {1}.",
                                ig.CodItem,
                                header.Cod));
                        }

                        var finalProduct = finalProducts.FirstOrDefault();
                        // Selected is true only when the item code is in the incoming selection,
                        // and false when no selection was given. The materials built above are
                        // attached to the product item.
                        lhv.Add(new InternalProdOrderItemWithHeaderSelectedViewModel
                        {
                            ArticleName = finalProduct.ArticleName,
                            CodContImplicit = finalProduct.CodContImplicit,
                            CodGestiuneImplicita = finalProduct.CodGestiuneImplicita,
                            CodItem = finalProduct.CodItem,
                            CodUmPrincipala = finalProduct.CodUmPrincipala,
                            CodUmSecundara = finalProduct.CodUmSecundara,
                            DataExtensionsItem = finalProduct.DataExtensionsItem,
                            DeliveryTime = finalProduct.DeliveryTime,
                            Discount = finalProduct.Discount,
                            DiscountName = finalProduct.DiscountName,
                            ExternalCode = finalProduct.ExternalCode,
                            IdArticle = finalProduct.IdArticle,
                            IdArticleObject = finalProduct.IdArticleObject,
                            InternalCode = finalProduct.InternalCode,
                            ParitateUmSecundara = finalProduct.ParitateUmSecundara,
                            Price = finalProduct.Price,
                            QuantityAccepted = finalProduct.QuantityAccepted,
                            QuantityOrdered = finalProduct.QuantityOrdered,
                            QuantityRemained = finalProduct.QuantityRemained,
                            RegularPrice = finalProduct.RegularPrice,
                            SimbolGestiuneImplicita =
                                finalProduct.SimbolGestiuneImplicita,
                            UmPrincipala = finalProduct.UmPrincipala,
                            UmSecundara = finalProduct.UmSecundara,
                            Selected = _selectedItemsId?.Contains(finalProduct.CodItem) ??
                                       false,
                            ShowValues = App.AuthenticationService.CurrentUser
                                ?.Can(Permission.InternalReceiptValuesView) ??
                                         false,
                            Materiale = mats
                        });
                    }

                    // Reassigned once per order group with the groups built so far; the picker
                    // only sees the list at the assignment after the loop.
                    _items = list.ToArray();
                }

                // Reached only when the server returned rows.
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

        /// <summary>
        /// Matches the text as a case-insensitive substring of an item's name, internal code or
        /// external code, skipping null or empty fields. Material names are not searched.
        /// </summary>
        public override async void OnSearch(string text)
        {
            base.OnSearch(text);
            try
            {
                IsBusy = true;

                // CLONE
                if (string.IsNullOrWhiteSpace(text) || _items is null)
                {
                    // Blank text shows the full loaded list again; with no data loaded it stays
                    // empty.
                    ItemsSource = _items;
                }
                else
                {
                    // Each group gets a new header object with copied fields, so the group objects
                    // in `_items` are never changed. The matching items themselves are added as
                    // they are, not rebuilt. For example, "ab" matches an item with internal code
                    // "XAB-1", and groups left with no matches are dropped.
                    var filteredItems = _items
                        .Select(group =>
                        {
                            var filtered = new GroupedInternalProdOrderItemHeaderViewModel
                            {
                                CodComanda = group.CodComanda,
                                SerieDocument = group.SerieDocument,
                                NumarDocument = group.NumarDocument,
                                DataDocument = group.DataDocument,
                                Note = group.Note,
                                SimbolMoneda = group.SimbolMoneda
                            };

                            foreach (var item in group.Where(i =>
                                         (!string.IsNullOrEmpty(i.ArticleName) &&
                                          i.ArticleName.Contains(text,
                                              StringComparison.OrdinalIgnoreCase)) ||
                                         (!string.IsNullOrEmpty(i.InternalCode) &&
                                          i.InternalCode.Contains(text,
                                              StringComparison.OrdinalIgnoreCase)) ||
                                         (!string.IsNullOrEmpty(i.ExternalCode) &&
                                          i.ExternalCode.Contains(text,
                                              StringComparison.OrdinalIgnoreCase))))
                            {
                                filtered.Add(item);
                            }

                            return filtered;
                        })
                        .Where(g => g.Any())
                        .ToArray();
                    // Only the displayed source changes, so SelectedGroups and
                    // DeletedSelectedItems still read from `_items`.
                    ItemsSource = filteredItems;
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
