/*
 * Declares asynchronous calls that fetch one inventory, list inventory headers and save a single
 * scanned line. Saving returns only the base response, so the saved line is not sent back.
 */
using System.Threading.Tasks;
using RenteRio.Http;
using RenteRio.InventoryMobile.Core.Services.Requests.Inventories;
using RenteRio.InventoryMobile.Core.Services.Responses.Inventories;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses
{
    /// <summary>
    /// Inventories and their scanned lines (WMInventories).
    /// </summary>
    public interface IInventoriesService
    {
        Task<HttpResponseMessage<GetInventoryResponse>> GetInventory(GetInventoryRequest request);
        Task<HttpResponseMessage<GetInventoryHeadersResponse>> GetInventoryHeaders(GetInventoryHeadersRequest request);
        Task<HttpResponseMessage<BaseResponse>> SaveInventoryLine(SaveInventoryLineRequest request);
    }
}
