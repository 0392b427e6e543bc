/*
 * Declares the asynchronous calls for receptions and hand-over notes: listing unprocessed
 * receptions, updating a reception's WMS stage and its partial receptions, and adding, fetching
 * and listing hand-over notes. The two updates return only the base response, while the other
 * calls return typed responses. The alias pins ReceptiiNeoperateResponse to the Receptions
 * response namespace, so the name stays unambiguous among the other imported namespaces.
 */
using ReceptiiNeoperateResponse = RenteRio.InventoryMobile.Core.Services.Responses.Receptions.ReceptiiNeoperateResponse;
using System.Threading.Tasks;
using RenteRio.Http;
using RenteRio.InventoryMobile.Core.Services.Requests.Incoming;
using RenteRio.InventoryMobile.Core.Services.Requests.Receptions;
using RenteRio.InventoryMobile.Core.Services.Responses.Receptions;
using RenteRio.WinMENTOR.API.Models.Intrari.Responses;

namespace RenteRio.InventoryMobile.Core.Services
{
    /// <summary>
    /// Receptions and handover notes (WMIntrari).
    /// </summary>
    public interface IIncomingService
    {
        Task<HttpResponseMessage<ReceptiiNeoperateResponse>> GetReceptiiNeoperate(ReceptiiNeoperateRequest request);
        Task<HttpResponseMessage<Network.Models.BaseResponse>> UpdateStadiuWMSIntrari(UpdateStadiuWMSIntrariRequest request);
        Task<HttpResponseMessage<Network.Models.BaseResponse>> UpdateReceptiiPartialeIntrare(UpdateReceptiiPartialeRequest request);
        Task<HttpResponseMessage<AddNoteDePredareResponse>> AddNoteDePredare(AddNoteDepredareRequestWCF request);
        Task<HttpResponseMessage<NotaDePredareResponse>> NotaDepredare(NotaDePredareRequestWCF request);
        Task<HttpResponseMessage<HeadersNoteDepredareResponse>> NoteDePredareHeaders(HeadersNoteDePredareRequestWCF request);
    }
}
