/*
 * Declares two asynchronous calls that change a delivery order, either its order lines or its
 * extended fields, and each returns the shared base response in the HTTP response wrapper.
 */
using System.Threading.Tasks;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.CustomServices.TALNORIO
{
    /// <summary>
    /// The customer-specific delivery calls (TalnorioService).
    /// </summary>
    public interface ICIaSolnonorService
    {
        Task<RenteRio.Http.HttpResponseMessage<BaseResponse>> UpdateOrder(Requests.TALNORIOUpdateLiniiComenziRequest request);
        Task<RenteRio.Http.HttpResponseMessage<BaseResponse>> UpdateOrderExtendedFields(Requests.UpdateOrderExtendedFieldsRequest request);
    }
}
