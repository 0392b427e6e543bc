/*
 * Shows the lines of one internal order in a search-picker dialog and lets the user narrow them by
 * article name. The constructor only stores the service, order kind and order code. When the
 * dialog loads, LoadData requests the order's items for the current firm and subunit from
 * DataSource and caches them in _items. OnSearch filters that cached array in memory without
 * another request. Both paths set IsBusy around their work and pass any exception to
 * App.ExceptionHandler.
 */
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.Core.Services.Requests.Internal;
using RenteRio.Http;
using RenteRio.WinMENTOR.API.Models.Interne.Responses;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.XamarinForms;
using RenteRio.Diagnostics;

namespace RenteRio.InventoryMobile.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchInternalOrderItemDialog : BasePickerDialog
    {
        /// <summary>
        /// Chooses the service call LoadData makes: DeLaGestiuni calls ComandaInternaDeLaGestiuni,
        /// and any other value calls ComandaInternaDeLaSubunitati.
        /// </summary>
        public enum InternalOrderType
        {
            DeLaGestiuni,
            DeLaSubunitati
        }

        private InternalOrderType _internalOrderType;

        /// <summary>
        /// Unfiltered items from the last successful load; OnSearch filters from this array, not
        /// from ItemsSource.
        /// </summary>
        private WMComandaInternaItem[] _items;

        IInternalService _internalService;
        int _commandId;

        /// <summary>
        /// Null when nothing is selected or the selection is not a WMComandaInternaItem.
        /// </summary>
        public WMComandaInternaItem InternalOrder => SelectedItem as WMComandaInternaItem;

        public SearchInternalOrderItemDialog(IInternalService internalService, InternalOrderType internalOrderType, int commandId, string commandDesc) : base(Fonts.Search, commandDesc, false, false)
        {
            InitializeComponent();
            _internalService = internalService;
            _commandId = commandId;
            _internalOrderType = internalOrderType;
        }

        protected override async void OnLoaded()
        {
            base.OnLoaded();

            await LoadData();
        }

        private async Task LoadData()
        {
            try
            {
                // Clearing first means a failed load leaves the list empty instead of showing the
                // previous items.
                ItemsSource = null;
                IsBusy = true;

                HttpResponseMessage<WMComandaInternaResponse> response = null;

                if (_internalOrderType == InternalOrderType.DeLaGestiuni)
                {
                    response = await _internalService.ComandaInternaDeLaGestiuni(new WMComandaInternaRequest
                    {
                        CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                        CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                        Cod = _commandId
                    });
                }
                else
                {
                    response = await _internalService.ComandaInternaDeLaSubunitati(new WMComandaInternaRequest
                    {
                        CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                        CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                        Cod = _commandId
                    });
                }

                // Transport status and the response body's own Success flag are checked
                // separately; either failure throws, so the catch reports its message and _items
                // keeps its earlier value.
                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception(response.StatusMessage);
                }

                if (!response.Data.Success)
                {
                    throw new Exception(response.Data.ErrorMessage);
                }

                _items = response.Data.Items;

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
                ItemsSource = null;

                if (!string.IsNullOrWhiteSpace(text))
                {
                    // Case-insensitive substring match that drops items with no ArticleName, so
                    // "sur" keeps "Surub M8"; blank or whitespace text restores the full list.
                    ItemsSource = _items.Where(x => x.ArticleName != null && x.ArticleName.ToLower().Contains(text.ToLower()));
                }
                else
                {
                    ItemsSource = _items;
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
