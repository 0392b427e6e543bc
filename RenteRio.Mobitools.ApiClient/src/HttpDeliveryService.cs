/*
 * Exposes the delivery and order operations of the WMDelivery web service path. Each method wraps
 * its arguments in a request object and POSTs it as JSON through the base class. The headers are
 * rebuilt from the session context on every call. Each method returns the task of the typed
 * response without awaiting it. The only state is the session context and the path constant, so
 * the methods do not depend on each other's call order.
 */
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Http;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.ApiClient.WCF.Requests.Delivery;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Delivery.Requests;
using RenteRio.WinMENTOR.API.Models.Delivery.Responses;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using RenteRio.WinMENTOR.Sdk.Models.Comenzi;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace RenteRio.Mobitools.ApiClient
{
    public class HttpDeliveryService : BaseHttpService, IDeliveryService
    {
        #region Readonly Fields
        /// <summary>
        /// Source of the identity headers; it is read at every call through _defaultRequestHeader.
        /// </summary>
        private readonly ISessionContext _sessionContext;

        /// <summary>
        /// Every endpoint path is this prefix plus an operation name, for example
        /// "RenteRio.WinMentor.WebService/WMDelivery/GetOrder".
        /// </summary>
        private const string baseURL = "RenteRio.WinMentor.WebService/WMDelivery";
        #endregion

        #region Constructors
        public HttpDeliveryService(IDiagnosticsService diagnosticsService, ISessionContext authenticationService, string hostAddress, int hostPort, TimeSpan? timeout, string runtimePlatform, string appVersion)
            : base(diagnosticsService, hostAddress, hostPort, timeout, runtimePlatform, appVersion)
        {
            _sessionContext = authenticationService;
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// Built fresh on each read, so each request carries the session values current at call
        /// time. The user id is passed both as a number and as text.
        /// </summary>
        private Headers.HTTPRequestHeader _defaultRequestHeader
        {
            get
            {
                return new Headers.HTTPRequestHeader(_sessionContext.DatabaseConnectionIdentifier, _sessionContext.DeviceId, _sessionContext.UserId, _sessionContext.Password, _sessionContext.UserId.ToString());
            }
        }
        #endregion

        #region Service Methods
        public Task<HttpResponseMessage<WMComandaHeaderResponse>> GetOrdersHeaders(int codFirma, int codSubunitate, WMComenziHeadersRequest filter)
        {
            // Firm, subunit and filter travel together in one body; the wrapper's filter property
            // is named Fiter.
            return this.Invoke<GetOrdersHeadersRequestWCF, WMComandaHeaderResponse>(HttpMethod.Post, $"{baseURL}/GetOrdersHeaders", new GetOrdersHeadersRequestWCF() { CodFirma = codFirma, CodSubunitate = codSubunitate, Fiter = filter }, _defaultRequestHeader);
        }

        /// <summary>
        /// The order headers of one warehouse, filtered; posted to GetOrdersHeaders with the
        /// warehouse beside the filter.
        /// </summary>
        public Task<HttpResponseMessage<WMComandaHeaderResponse>> GetOrders(int codFirma, int codSubunitate, int codGestiune, WMComandaHeaderRequest filter)
        {
            // Shares its endpoint and response type with GetOrdersHeaders, but the body type
            // differs and its filter is a WMComandaHeaderRequest.
            return this.Invoke<GetOrdersRequestWCF, WMComandaHeaderResponse>(HttpMethod.Post, $"{baseURL}/GetOrdersHeaders", new GetOrdersRequestWCF() { CodFirma = codFirma, CodSubunitate = codSubunitate, CodGestiune = codGestiune, Filter = filter }, _defaultRequestHeader);
        }

        public Task<HttpResponseMessage<WMComandaResponse>> GetOrder(int codFirma, int codSubunitate, int cod)
        {
            // The body has the same type and fields as in GetOrderOutDocument; only the path and
            // the response type differ.
            return this.Invoke<GetOrderOutDocumentRequestWCF, WMComandaResponse>(HttpMethod.Post, $"{baseURL}/GetOrder", new GetOrderOutDocumentRequestWCF() { CodFirma = codFirma, CodSubunitate = codSubunitate, Cod = cod}, _defaultRequestHeader);
        }

        public Task<HttpResponseMessage<BaseResponse>> UpdateLiniiComenzi(int codFirma, UpdateLiniiComenziRequest[] request)
        {
            // All lines in the array are sent in one request under a single firm code.
            return this.Invoke<UpdateLiniiComenziRequestWCF, BaseResponse>(HttpMethod.Post, $"{baseURL}/UpdateLiniiComenzi", new UpdateLiniiComenziRequestWCF() { CodFirma = codFirma, Request = request}, _defaultRequestHeader);
        }

        public Task<HttpResponseMessage<WMComandaDocumentIesireResponse>> GetOrderOutDocument(int codFirma, int codSubunitate, int cod)
        {
            return this.Invoke<GetOrderOutDocumentRequestWCF, WMComandaDocumentIesireResponse>(HttpMethod.Post, $"{baseURL}/GetOrderOutDocument", new GetOrderOutDocumentRequestWCF() { CodFirma = codFirma, CodSubunitate = codSubunitate, Cod = cod}, _defaultRequestHeader);
        }

        public Task<HttpResponseMessage<SaveOutDocumentLineResponse>> SaveOutDocumentLine(SaveOutDocumentLineRequest request)
        {
            // No firm or subunit code is added here; the caller's request is sent alone inside the
            // wrapper.
            return this.Invoke<SaveOutDocumentLineRequestWCF, SaveOutDocumentLineResponse>(HttpMethod.Post, $"{baseURL}/SaveOutDocumentLine", new SaveOutDocumentLineRequestWCF() { Request = request }, _defaultRequestHeader);
        }

        public Task<HttpResponseMessage<BaseResponse>> ExportOutDocument(ExportOutDocumentRequest request)
        {
            // As in SaveOutDocumentLine, the caller's request is wrapped as is, and only a
            // BaseResponse comes back.
            return this.Invoke<ExportOutDocumentRequestWCF, BaseResponse>(HttpMethod.Post, $"{baseURL}/ExportOutDocument", new ExportOutDocumentRequestWCF() { Request = request }, _defaultRequestHeader);
        }

        public Task<HttpResponseMessage<BaseResponse>> UpdateStadiuComanda(int codFirma, int codComanda, StadiiWMSComenzi stadiu)
        {
            // Sends the new stage for one order, identified by its firm code and order code.
            return this.Invoke<UpdateStadiuComandaRequestWCF, BaseResponse>(HttpMethod.Post, $"{baseURL}/UpdateStadiuComanda", new UpdateStadiuComandaRequestWCF() { CodFirma = codFirma, CodComanda = codComanda, Stadiu = stadiu }, _defaultRequestHeader);
        }

        public Task<HttpResponseMessage<ShippingLabelResponse>> ShippingLabel(int codFirma, int codSubunitate, ShippingLabelRequest request)
        {
            // Firm and subunit codes sit beside the label request in the wrapper.
            return this.Invoke<ShippingLabelRequestWCF, ShippingLabelResponse>(HttpMethod.Post, $"{baseURL}/ShippingLabel", new ShippingLabelRequestWCF() { CodFirma = codFirma, CodSubunitate = codSubunitate, Request = request }, _defaultRequestHeader);
        }
        #endregion
    }
}
