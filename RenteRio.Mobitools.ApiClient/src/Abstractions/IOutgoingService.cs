/*
 * Declares the outgoing-document calls: outgoing headers, client invoice info and invoice headers,
 * a single outgoing invoice, returns, and consumption vouchers, which can be added, read one at a
 * time or listed by header. Each call takes exactly one request object and returns a typed
 * response, so every parameter sits in that request type.
 */
using System.Threading.Tasks;
using RenteRio.Http;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.API.Models.Iesiri.Responses;

namespace RenteRio.Mobitools.ApiClient.Abstractions
{
    public interface IOutgoingService
    {
        Task<HttpResponseMessage<IesiriHeadersResponse>> IesiriHeaders(IesiriHeadersRequest request);
        Task<HttpResponseMessage<InfoFacturiClientiResponse>> InfoFacturiClienti(InfoFacturiClientiRequest request);
        Task<HttpResponseMessage<IesireReturResponse>> ReturIesire(ReturIesireRequest request);
        Task<HttpResponseMessage<HeadersFacturiIesiriClientResponse>> HeadersFacturiIesiriClient(HeadersFacturiIesiriClientRequest request);
        Task<HttpResponseMessage<FacturaIesireResponse>> FacturaIesire(FacturaIesireRequest request);
        Task<HttpResponseMessage<AddBonDeConsumResponse>> AddBonDeConsum(AddBonDeConsumRequest request);
        Task<HttpResponseMessage<BonDeConsumResponse>> BonDeConsum(BonDeConsumRequest request);
        Task<HttpResponseMessage<HeadersBonuriDeConsumResponse>> BonuriDeConsumHeaders(HeadersBonuriDeConsumRequest request);
    }
}
