/*
 * Wraps the WMInterne route of the web service in four groups: internal orders from subunits,
 * internal orders from gestiuni, production internal orders, and transfers. Each method joins
 * baseURL with an endpoint name and posts through the Invoke inherited from BaseHttpService. It
 * attaches a header rebuilt on each call from the connection identifier, the device ID and the
 * current user. Some methods forward the caller's request unchanged. Others first build a WCF
 * wrapper: a CodFirma, CodSubunitate and Filter wrapper for the item and production queries, or a
 * wrapper holding only Request for transfers. GetInternalOrdersHeaders and
 * GetInternalOrdersItemsWithHeaders are aliases that call the subunit methods.
 */
using RenteRio.Http;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services.Requests.Internal;
using RenteRio.Network;
using RenteRio.WinMENTOR.API.Models.Interne.Requests;
using RenteRio.WinMENTOR.API.Models.Interne.Responses;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace RenteRio.InventoryMobile.Core.Services.Http
{
    public class HttpInternalService : BaseHttpService, IInternalService
    {
        private const string baseURL = "RenteRio.WinMentor.WebService/WMInterne";

        /// <summary>
        /// A null timeout goes to BaseHttpService unchanged.
        /// </summary>
        public HttpInternalService(TimeSpan? timeout = null) : base(timeout) { }

        /// <summary>
        /// This is expression-bodied, so every request reads the current user again. With no
        /// signed-in user the user ID, password and ID string are null instead of throwing. The ID
        /// is passed both as a value and as text.
        /// </summary>
        private HTTPRequestHeader defaultRequestHeader => new HTTPRequestHeader(MobileRestApi.Instance.DatabaseConnectionIdentifier,
                                                                                SecurityBLL.DeviceId,
                                                                                SecurityBLL.CurrentUser?.User?.ID,
                                                                                SecurityBLL.CurrentUser?.UserPassword,
                                                                                SecurityBLL.CurrentUser?.User?.ID.ToString());

        #region WMInterne

        #region Comenzi interne de la subunitati

        public Task<HttpResponseMessage<WMComandaInternaHeaderResponse>> ComenziInterneDeLaSubunitatiHeaders(WMComenziInterneHeadersRequestWCF request)
        {
            string url = baseURL + "/ComenziInterneDeLaSubunitatiHeaders";

            // The request is already the WCF headers type, so it is posted as received, without a
            // wrapper.
            return Invoke<WMComenziInterneHeadersRequestWCF, WMComandaInternaHeaderResponse>(System.Net.Http.HttpMethod.Post,
                                                                                             url,
                                                                                             request,
                                                                                             defaultRequestHeader);
        }

        public Task<HttpResponseMessage<WMComandaInternaResponse>> ComandaInternaDeLaSubunitati(WMComandaInternaRequest request)
        {
            string url = baseURL + "/ComandaInternaDeLaSubunitati";

            // This single-order call takes WMComandaInternaRequest directly. The company and
            // subunit are not added here, unlike the items query below.
            return Invoke<WMComandaInternaRequest, WMComandaInternaResponse>(HttpMethod.Post,
                                                                             url,
                                                                             request,
                                                                             defaultRequestHeader);
        }



        public Task<HttpResponseMessage<WMComenziInterneItemsWithHeaderResponse>> ComenziInterneDeLaSubunitatiItemsWithHeaders(int codFirma, int codSubunitate, WMComenziInterneItemsWithHeadersRequest request)
        {
            string url = baseURL + "/ComenziInterneDeLaSubunitatiItemsWithHeaders";

            // The company and subunit codes travel beside the filter, not inside it. For example,
            // codFirma 1 and codSubunitate 2 become CodFirma 1 and CodSubunitate 2 next to Filter.
            var requestWCF = new WMComenziInterneItemsWithHeadersRequestWCF()
            {
                CodFirma = codFirma,
                CodSubunitate = codSubunitate,
                Filter = request
            };

            return Invoke<WMComenziInterneItemsWithHeadersRequestWCF, WMComenziInterneItemsWithHeaderResponse>(HttpMethod.Post,
                                                                                                               url,
                                                                                                               requestWCF,
                                                                                                               defaultRequestHeader);
        }

        /// <summary>
        /// The internal orders the subunits placed (the ones the search dialogs list).
        /// </summary>
        public Task<HttpResponseMessage<WMComandaInternaHeaderResponse>> GetInternalOrdersHeaders(WMComenziInterneHeadersRequestWCF request)
        {
            // This delegates to the subunit route, so it posts to
            // ComenziInterneDeLaSubunitatiHeaders and never to the gestiuni headers route.
            // Changing which method it calls changes which orders the search dialogs show.
            return ComenziInterneDeLaSubunitatiHeaders(request);
        }

        public Task<HttpResponseMessage<WMComenziInterneItemsWithHeaderResponse>> GetInternalOrdersItemsWithHeaders(int codFirma, int codSubunitate, WMComenziInterneItemsWithHeadersRequest request)
        {
            // This also targets the subunit variant. The codes and the filter pass straight
            // through to the wrapper built there.
            return ComenziInterneDeLaSubunitatiItemsWithHeaders(codFirma, codSubunitate, request);
        }

        #endregion

        #region Comenzi interne de la gestiuni


        public Task<HttpResponseMessage<WMComandaInternaHeaderResponse>> ComenziInterneDeLaGestiuniHeaders(WMComenziInterneHeadersRequestWCF request)
        {
            string url = baseURL + "/ComenziInterneDeLaGestiuniHeaders";

            // This uses the same request and response types as the subunit version. Only the path
            // differs, so callers choose the source by which method they call.
            return Invoke<WMComenziInterneHeadersRequestWCF, WMComandaInternaHeaderResponse>(System.Net.Http.HttpMethod.Post,
                                                                                             url,
                                                                                             request,
                                                                                             defaultRequestHeader);
        }

        public Task<HttpResponseMessage<WMComandaInternaResponse>> ComandaInternaDeLaGestiuni(WMComandaInternaRequest request)
        {
            string url = baseURL + "/ComandaInternaDeLaGestiuni";

            // This mirrors ComandaInternaDeLaSubunitati and takes the plain request with no
            // wrapper, but posts to the gestiuni path.
            return Invoke<WMComandaInternaRequest, WMComandaInternaResponse>(HttpMethod.Post,
                                                                             url,
                                                                             request,
                                                                             defaultRequestHeader);
        }

        public Task<HttpResponseMessage<WMComenziInterneItemsWithHeaderResponse>> ComenziInterneDeLaGestiuniItemsWithHeaders(int codFirma, int codSubunitate, WMComenziInterneItemsWithHeadersRequest request)
        {
            string url = baseURL + "/ComenziInterneDeLaGestiuniItemsWithHeaders";

            // The wrapper is built the same way as in the subunit items query: codes first, with
            // the caller's filter placed in Filter.
            var requestWCF = new WMComenziInterneItemsWithHeadersRequestWCF()
            {
                CodFirma = codFirma,
                CodSubunitate = codSubunitate,
                Filter = request
            };

            return Invoke<WMComenziInterneItemsWithHeadersRequestWCF, WMComenziInterneItemsWithHeaderResponse>(HttpMethod.Post,
                                                                                                               url,
                                                                                                               requestWCF,
                                                                                                               defaultRequestHeader);
        }

        #endregion

        #region Comenzi interne productie

        public Task<HttpResponseMessage<WMComandaInternaProductieHeaderResponse>> ComenziInterneProductieHeaders(int codFirma, int codSubunitate, WMComenziInterneProductionHeadersRequest filter)
        {
            string url = baseURL + "/ComenziInterneProductieHeaders";

            // The filter type is spelled Production while the route and the response use
            // Productie. The codes sit beside Filter in the wrapper.
            var requestWCF = new WMComenziInterneProductionHeadersRequestWCF()
            {
                CodFirma = codFirma,
                CodSubunitate = codSubunitate,
                Filter = filter
            };

            return Invoke<WMComenziInterneProductionHeadersRequestWCF, WMComandaInternaProductieHeaderResponse>(System.Net.Http.HttpMethod.Post,
                                                                                                                url,
                                                                                                                requestWCF,
                                                                                                                defaultRequestHeader);
        }

        public Task<HttpResponseMessage<WMComenziInterneProductieItemsWithHeaderResponse>> ComenziInterneProductieItems(int codFirma, int codSubunitate, WMComenziInterneProductieItemsRequest filter)
        {
            string url = baseURL + "/ComenziInterneProductieItems";

            // The method and route are named Items, but the wrapper and the response are the
            // ItemsWithHeader types. The same CodFirma, CodSubunitate and Filter layout is used
            // here as well.
            var requestWCF = new WMComenziInterneProductieItemsWithHeadersRequestWCF()
            {
                CodFirma = codFirma,
                CodSubunitate = codSubunitate,
                Filter = filter
            };

            return Invoke<WMComenziInterneProductieItemsWithHeadersRequestWCF, WMComenziInterneProductieItemsWithHeaderResponse>(System.Net.Http.HttpMethod.Post,
                                                                                                                                url,
                                                                                                                                requestWCF,
                                                                                                                                defaultRequestHeader);
        }

        #endregion

        #region Transfer

        public Task<HttpResponseMessage<AddTransferResponse>> AddTransfer(AddTransferRequest request)
        {
            string url = baseURL + "/AddTransfer";

            // Transfer wrappers carry only Request, with no company or subunit fields, unlike the
            // internal order queries.
            var requestWCF = new AddTransferRequestWCF()
            {
                Request = request
            };

            return Invoke<AddTransferRequestWCF, AddTransferResponse>(HttpMethod.Post,
                                                                      url,
                                                                      requestWCF,
                                                                      defaultRequestHeader);
        }

        public Task<HttpResponseMessage<TransferResponse>> Transfer(TransferRequest request)
        {
            string url = baseURL + "/Transfer";

            // This wraps the single transfer request the same way as AddTransfer before posting to
            // the Transfer path.
            var requestWCF = new TransferRequestWCF()
            {
                Request = request
            };

            return Invoke<TransferRequestWCF, TransferResponse>(HttpMethod.Post,
                                                                url,
                                                                requestWCF,
                                                                defaultRequestHeader);
        }

        public Task<HttpResponseMessage<HeadersTransferuriResponse>> HeadersTransferuri(HeadersTransferuriRequest request)
        {
            string url = baseURL + "/HeadersTransferuri";

            // This wraps the header filter in the same Request-only wrapper and returns
            // HeadersTransferuriResponse.
            var requestWCF = new HeadersTransferuriRequestWCF()
            {
                Request = request
            };

            return Invoke<HeadersTransferuriRequestWCF, HeadersTransferuriResponse>(System.Net.Http.HttpMethod.Post,
                                                                                     url,
                                                                                     requestWCF,
                                                                                     defaultRequestHeader);
        }

        #endregion

        #endregion
    }
}
