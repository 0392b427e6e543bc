/*
 * Declares the asynchronous calls for internal orders taken DeLaSubunitati and DeLaGestiuni,
 * production orders and transfers. The items-with-headers reads and both production reads take
 * company and subunit codes beside the request, while the other calls carry everything in the
 * request itself. The two order variants share WMComandaInternaRequest and
 * WMComandaInternaResponse, so the same request object fits either call.
 */
using System.Threading.Tasks;
using RenteRio.Http;
using RenteRio.InventoryMobile.Core.Services.Requests.Internal;
using RenteRio.WinMENTOR.API.Models.Interne.Requests;
using RenteRio.WinMENTOR.API.Models.Interne.Responses;

namespace RenteRio.InventoryMobile.Core.Services
{
    /// <summary>
    /// Internal orders, production orders and transfers (WMInterne).
    /// </summary>
    public interface IInternalService
    {
        Task<HttpResponseMessage<WMComandaInternaResponse>> ComandaInternaDeLaSubunitati(WMComandaInternaRequest request);
        Task<HttpResponseMessage<WMComandaInternaHeaderResponse>> GetInternalOrdersHeaders(WMComenziInterneHeadersRequestWCF request);
        /// <summary>
        /// This read and ComenziInterneDeLaGestiuniItemsWithHeaders take the same request and
        /// response types, so they differ only in which call is made.
        /// </summary>
        Task<HttpResponseMessage<WMComenziInterneItemsWithHeaderResponse>> GetInternalOrdersItemsWithHeaders(int codFirma, int codSubunitate, WMComenziInterneItemsWithHeadersRequest request);
        Task<HttpResponseMessage<WMComandaInternaResponse>> ComandaInternaDeLaGestiuni(WMComandaInternaRequest request);
        Task<HttpResponseMessage<WMComenziInterneItemsWithHeaderResponse>> ComenziInterneDeLaGestiuniItemsWithHeaders(int codFirma, int codSubunitate, WMComenziInterneItemsWithHeadersRequest request);
        Task<HttpResponseMessage<WMComandaInternaProductieHeaderResponse>> ComenziInterneProductieHeaders(int codFirma, int codSubunitate, WMComenziInterneProductionHeadersRequest filter);
        Task<HttpResponseMessage<WMComenziInterneProductieItemsWithHeaderResponse>> ComenziInterneProductieItems(int codFirma, int codSubunitate, WMComenziInterneProductieItemsRequest filter);
        /// <summary>
        /// Transfers follow an add, fetch one, list headers pattern, like the hand-over notes of
        /// IIncomingService.
        /// </summary>
        Task<HttpResponseMessage<AddTransferResponse>> AddTransfer(AddTransferRequest request);
        Task<HttpResponseMessage<TransferResponse>> Transfer(TransferRequest request);
        Task<HttpResponseMessage<HeadersTransferuriResponse>> HeadersTransferuri(HeadersTransferuriRequest request);
    }
}
