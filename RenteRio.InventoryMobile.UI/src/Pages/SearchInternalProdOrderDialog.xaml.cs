/*
 * Searches internal production order headers for the current company and subunit by free text,
 * lists the results and exposes the selected one as a typed header. Each search clears the list
 * and calls the internal service. It then checks both the transport result and the payload's own
 * success flag, and passes any failure to the app-wide exception handler.
 */
using RenteRio.InventoryMobile.Core.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchInternalProdOrderDialog
    {
        private IInternalService _internalService;

        public WinMENTOR.Sdk.Entities.Comenzi.WMComandaInternaProductieHeader InternalOrder
        {
            // The `as` cast yields null when nothing is selected or the selection is of another
            // type.
            get { return SelectedItem as WinMENTOR.Sdk.Entities.Comenzi.WMComandaInternaProductieHeader; }
        }

        public SearchInternalProdOrderDialog(IInternalService internalService)
            : base(RenteRio.XamarinForms.Fonts.Search, "Comenzi interne producție", false, false)
        {
            InitializeComponent();
            _internalService = internalService;
        }

        /// <summary>
        /// Because this is async void, callers cannot await it, so every exception must be caught
        /// here.
        /// </summary>
        public override async void OnSearch(string text)
        {
            base.OnSearch(text);

            try
            {
                // Results are cleared before the blank-text check, so whitespace-only input leaves
                // an empty list and sends no request.
                ItemsSource = null;

                if (!String.IsNullOrWhiteSpace(text))
                {
                    IsBusy = true;
                    // Company and subunit codes are read from the shared DataSource singleton at
                    // the time of each search. The request sets Deschise and limits Stari to the
                    // two listed states.
                    var response = await _internalService.ComenziInterneProductieHeaders(RenteRio.InventoryMobile.Core.DataManager.DataSource.Instance.CurrentWMFirma.Cod,
                                                                                          RenteRio.InventoryMobile.Core.DataManager.DataSource.Instance.CurrentSubunitate.Cod,
                                                                                          new WinMENTOR.API.Models.Interne.Requests.WMComenziInterneProductionHeadersRequest()
                                                                                          {
                                                                                              FreeTextFilter = text,
                                                                                              Deschise = true,
                                                                                              Stari = new WinMENTOR.Sdk.Entities.Comenzi.WMComandaInternaProductieHeader.StareEnum[]
                                                                                              {
                   WinMENTOR.Sdk.Entities.Comenzi.WMComandaInternaProductieHeader.StareEnum.Inchisa,
                   WinMENTOR.Sdk.Entities.Comenzi.WMComandaInternaProductieHeader.StareEnum.Deschisa
                                                                                              },
                                                                                          });

                    if (!response.IsSuccessStatusCode)
                    {
                        throw new Exception(response.StatusMessage);
                    }

                    // A successful HTTP status can still carry an application-level failure, so
                    // the payload flag is checked separately.
                    if (!response.Data.Success)
                    {
                        throw new Exception(response.Data.ErrorMessage);
                    }

                    ItemsSource = response.Data.Items;
                }
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                // This runs on every path, including blank input and failed requests, so the busy
                // indicator is always reset.
                IsBusy = false;
            }
        }
    }
}
