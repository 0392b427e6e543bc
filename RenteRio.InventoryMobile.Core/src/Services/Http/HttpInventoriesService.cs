/*
 * Wraps the WMInventories route of the web service: it fetches one inventory, lists inventory
 * headers and saves a single inventory line. Each method joins baseURL with an endpoint name and
 * posts the caller's request unchanged through the inherited Invoke. It attaches a header rebuilt
 * on every call from the connection identifier, the device ID and the current user. The request
 * types are written with full or partial namespace qualification. Requests.Inventories and
 * Responses.Inventories both resolve from the enclosing Services namespace, so the parameter and
 * the Invoke type argument name the same class.
 */
using RenteRio.Http;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services.Responses.Inventories;
using RenteRio.Network;
using RenteRio.Network.Models;
using System;
using System.Threading.Tasks;

namespace RenteRio.InventoryMobile.Core.Services.Http
{
    /// <summary>
    /// Responses.IInventoriesService resolves as Services.Responses.IInventoriesService relative to
    /// the enclosing namespace.
    /// </summary>
    public class HttpInventoriesService : BaseHttpService, Responses.IInventoriesService
    {
        private const string baseURL = "RenteRio.WinMentor.WebService/WMInventories";

        /// <summary>
        /// A null timeout leaves the limit to BaseHttpService.
        /// </summary>
        public HttpInventoriesService(TimeSpan? timeout = null) : base(timeout) { }

        /// <summary>
        /// This is recomputed on each access, so a login change shows up on the next request. A
        /// missing user or User gives null user fields rather than an exception.
        /// </summary>
        private HTTPRequestHeader defaultRequestHeader => new HTTPRequestHeader(MobileRestApi.Instance.DatabaseConnectionIdentifier,
                                                                                SecurityBLL.DeviceId,
                                                                                SecurityBLL.CurrentUser?.User?.ID,
                                                                                SecurityBLL.CurrentUser?.UserPassword,
                                                                                SecurityBLL.CurrentUser?.User?.ID.ToString());

        #region WMInventories

        public Task<HttpResponseMessage<GetInventoryResponse>> GetInventory(RenteRio.InventoryMobile.Core.Services.Requests.Inventories.GetInventoryRequest request)
        {
            // The endpoint is GetInventoryMobile, not GetInventory, so renaming this method leaves
            // the path untouched, and changing the string changes the server call.
            string url = baseURL + "/GetInventoryMobile";

            // The shorter Requests.Inventories spelling names the same type as the fully qualified
            // parameter, so request is passed without conversion.
            return Invoke<Requests.Inventories.GetInventoryRequest, RenteRio.InventoryMobile.Core.Services.Responses.Inventories.GetInventoryResponse>(System.Net.Http.HttpMethod.Post,
                                                                                                                                                        url,
                                                                                                                                                        request,
                                                                                                                                                        defaultRequestHeader);
        }

        public Task<HttpResponseMessage<GetInventoryHeadersResponse>> GetInventoryHeaders(RenteRio.InventoryMobile.Core.Services.Requests.Inventories.GetInventoryHeadersRequest request)
        {
            // Headers come from the GetInventories path; the method name and the path differ.
            string url = baseURL + "/GetInventories";

            return Invoke<Requests.Inventories.GetInventoryHeadersRequest, GetInventoryHeadersResponse>(System.Net.Http.HttpMethod.Post,
                                                                                                        url,
                                                                                                        request,
                                                                                                        defaultRequestHeader);
        }

        public Task<HttpResponseMessage<BaseResponse>> SaveInventoryLine(RenteRio.InventoryMobile.Core.Services.Requests.Inventories.SaveInventoryLineRequest request)
        {
            // This returns only the shared BaseResponse from RenteRio.Network.Models, imported
            // above, rather than a typed payload. Each call saves one line, so saving several
            // lines takes one POST per line.
            string url = baseURL + "/SaveInventoryLine";

            return Invoke<Requests.Inventories.SaveInventoryLineRequest, BaseResponse>(System.Net.Http.HttpMethod.Post,
                                                                                       url,
                                                                                       request,
                                                                                       defaultRequestHeader);
        }

        #endregion
    }
}
