/*
 * Declares asynchronous calls that record a new cashing and fetch an agent's cashings. Both take
 * the company and subunit codes as separate arguments beside the request.
 */
using System.Threading.Tasks;
using RenteRio.Http;
using RenteRio.WinMENTOR.API.Models.Incasari.Requests;
using RenteRio.WinMENTOR.API.Models.Incasari.Responses;

namespace RenteRio.InventoryMobile.Core.Services
{
    /// <summary>
    /// Payments against client invoices (Incasari).
    /// </summary>
    public interface IIncasariService
    {
        Task<HttpResponseMessage<IncasareNouaResponse>> IncasareNoua(int fkFirma, int fkSubunitate, IncasareNouaRequest request);
        Task<HttpResponseMessage<IncasariAgentResponse>> IncasariAgent(int fkFirma, int fkSubunitate, IncasariAgentRequest request);
    }
}
