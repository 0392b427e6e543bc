/*
 * Searches internal order headers by free text for the current firm and subunit, and shows them in
 * a picker dialog whose selection is exposed as a header. Each search clears the list, queries the
 * internal service only when the text is not blank, and passes any failure to the app's exception
 * handler.
 */
using RenteRio.InventoryMobile.Core;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.Core.Services.Requests.Internal;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.WinMENTOR.API.Models.Interne.Requests;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.XamarinForms;

namespace RenteRio.InventoryMobile.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchInternalOrderDialog : BasePickerDialog
    {
        IInternalService _internalService;

        /// <summary>
        /// Null when nothing is selected or the selected item is not a header.
        /// </summary>
        public WMComandaInternaHeader InternalOrder => SelectedItem as WMComandaInternaHeader;

        public SearchInternalOrderDialog(IInternalService internalService) : base(Fonts.Search, "Comenzi interne", false)
        {
            InitializeComponent();
            _internalService = internalService;
        }

        /// <summary>
        /// Callers cannot await an async void method, so every failure is caught here.
        /// </summary>
        public async override void OnSearch(string text)
        {
            base.OnSearch(text);
            try
            {
                // Cleared first, so old results disappear even when the text is blank or the query
                // fails.
                ItemsSource = null;
                if (!string.IsNullOrWhiteSpace(text))
                {
                    IsBusy = true;

                    var result = await _internalService.GetInternalOrdersHeaders(new WMComenziInterneHeadersRequestWCF()
                    {
                        CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                        CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                        Filter = new WMComenziInterneHeadersRequest()
                        {
                            FreeTextFilter = text
                        }
                    });

                    // A transport failure and a service-reported failure both become exceptions
                    // carrying their message into the catch.
                    if (!result.IsSuccessStatusCode)
                        throw new Exception(result.StatusMessage);
                    else if (!result.Data.Success)
                        throw new Exception(result.Data.ErrorMessage);

                    ItemsSource = result.Data?.Items;
                }

            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                // Runs on every path, including blank text where IsBusy was never set.
                IsBusy = false;
            }
        }
    }
}
