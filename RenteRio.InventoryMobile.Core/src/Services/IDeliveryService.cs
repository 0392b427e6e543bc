/*
 * Declares the async server calls behind order delivery: reading order headers, orders and their
 * outgoing documents, updating lines and stage, saving and exporting document lines, and getting
 * shipping labels. Each call returns an HTTP response wrapper with a typed body.
 */
using System.Threading.Tasks;
using RenteRio.Http;
using RenteRio.InventoryMobile.Core.Services.Requests.Deliveries;
using RenteRio.InventoryMobile.Core.Services.Responses.Deliveries;
using RenteRio.Network.Models;
using RenteRio.WinMENTOR.API.Models.Delivery.Requests;
using RenteRio.WinMENTOR.API.Models.Delivery.Responses;

namespace RenteRio.InventoryMobile.Core.Services
{
    public interface IDeliveryService
    {
        Task<HttpResponseMessage<WMComandaHeaderResponse>> GetOrdersHeaders(WMComenziHeadersRequest request);

        Task<HttpResponseMessage<WMComandaResponse>> GetOrder(WMComandaRequest request);

        Task<HttpResponseMessage<WMComandaDocumentIesireResponse>> GetOrderOutDocument(WMComandaRequest request);

        Task<HttpResponseMessage<BaseResponse>> UpdateOrder(WMUpdateLiniiComenziRequest request);

        Task<HttpResponseMessage<BaseResponse>> SaveOutDocumentLine(SaveOutDocumentLineRequest request);

        Task<HttpResponseMessage<BaseResponse>> ExportOutDocument(ExportOutDocumentRequest request);

        Task<HttpResponseMessage<BaseResponse>> UpdateStadiuComanda(UpdateStadiuComandaRequest request);

        /// <summary>
        /// Company and subunit codes are passed apart from the request body.
        /// </summary>
        Task<HttpResponseMessage<ShippingLabelResponse>> ShippingLabel(int codFirma, int codSubunitate, ShippingLabelRequest request);

        /// <summary>
        /// Values 0 to 4 are consecutive, but 100 and 101 stand apart, so code must not treat the
        /// stages as one continuous range.
        /// </summary>
        public enum StadiiWMSComenzi : int
        {
            PrelucrareBlocata = 0,
            PrelucrareAprobata = 1,
            PrelucrareIntrerupta = 2,
            PrelucrareInCurs = 3,
            PrelucrareFinalizata = 4,
            Verificata = 100,
            VerificataSiDacturabila = 101
        }
    }
}
