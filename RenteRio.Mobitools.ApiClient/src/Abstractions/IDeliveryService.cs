/*
 * Declares the delivery calls: reading order headers or a single order, updating order lines and
 * an order's WMS stage, and working with an order's out document by loading it, saving a line and
 * exporting it, plus a shipping-label request. Every call is asynchronous and returns a typed
 * response, and most take the company code first.
 */
using System.Threading.Tasks;
using RenteRio.Http;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Delivery.Requests;
using RenteRio.WinMENTOR.API.Models.Delivery.Responses;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using RenteRio.WinMENTOR.Sdk.Models.Comenzi;

namespace RenteRio.Mobitools.ApiClient.Abstractions
{
    public interface IDeliveryService
    {
        Task<HttpResponseMessage<WMComandaHeaderResponse>> GetOrdersHeaders(int codFirma, int codSubunitate, WMComenziHeadersRequest filter);
        /// <summary>
        /// Unlike GetOrdersHeaders, this call also takes a warehouse code and a
        /// WMComandaHeaderRequest filter.
        /// </summary>
        Task<HttpResponseMessage<WMComandaHeaderResponse>> GetOrders(int codFirma, int codSubunitate, int codGestiune, WMComandaHeaderRequest filter);
        Task<HttpResponseMessage<WMComandaResponse>> GetOrder(int codFirma, int codSubunitate, int cod);
        Task<HttpResponseMessage<BaseResponse>> UpdateLiniiComenzi(int codFirma, UpdateLiniiComenziRequest[] request);
        Task<HttpResponseMessage<WMComandaDocumentIesireResponse>> GetOrderOutDocument(int codFirma, int codSubunitate, int cod);
        /// <summary>
        /// Save and export take no separate company code, because what they target is carried
        /// inside the request object.
        /// </summary>
        Task<HttpResponseMessage<SaveOutDocumentLineResponse>> SaveOutDocumentLine(SaveOutDocumentLineRequest request);
        Task<HttpResponseMessage<BaseResponse>> ExportOutDocument(ExportOutDocumentRequest request);
        Task<HttpResponseMessage<BaseResponse>> UpdateStadiuComanda(int codFirma, int codComanda, StadiiWMSComenzi stadiu);
        Task<HttpResponseMessage<ShippingLabelResponse>> ShippingLabel(int codFirma, int codSubunitate, ShippingLabelRequest request);
    }
}
