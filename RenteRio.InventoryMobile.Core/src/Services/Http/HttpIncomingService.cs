/*
 * Wraps the WMIntrari route of the web service for GetReceptiiNeoperate, the WMS stage and partial
 * reception updates, and the NoteDePredare calls. Each method joins baseURL with an endpoint name
 * and posts the caller's request object as it is, without adding a wrapper here. The call goes
 * through the inherited Invoke with a header rebuilt on each call from the connection identifier,
 * the device ID and the current user. The alias on this line fixes ReceptiiNeoperateResponse to
 * the Receptions type, so a same-named type in another imported namespace can't make the name
 * ambiguous.
 */
using ReceptiiNeoperateResponse = RenteRio.InventoryMobile.Core.Services.Responses.Receptions.ReceptiiNeoperateResponse;
using RenteRio.Http;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services.Requests.Incoming;
using RenteRio.InventoryMobile.Core.Services.Requests.Receptions;
using RenteRio.InventoryMobile.Core.Services.Responses.Receptions;
using RenteRio.Network;
using RenteRio.WinMENTOR.API.Models.Intrari.Responses;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace RenteRio.InventoryMobile.Core.Services.Http
{
    public class HttpIncomingService : BaseHttpService, IIncomingService
    {
        private const string baseURL = "RenteRio.WinMentor.WebService/WMIntrari";

        /// <summary>
        /// Passing null leaves the timeout to BaseHttpService.
        /// </summary>
        public HttpIncomingService(TimeSpan? timeout = null) : base(timeout) { }

        /// <summary>
        /// This is rebuilt on every access, so credentials are read at call time. A missing user or
        /// User yields nulls for the user fields rather than an exception.
        /// </summary>
        private HTTPRequestHeader defaultRequestHeader => new HTTPRequestHeader(MobileRestApi.Instance.DatabaseConnectionIdentifier,
                                                                                SecurityBLL.DeviceId,
                                                                                SecurityBLL.CurrentUser?.User?.ID,
                                                                                SecurityBLL.CurrentUser?.UserPassword,
                                                                                SecurityBLL.CurrentUser?.User?.ID.ToString());

        #region WMIntrari Service

        public Task<HttpResponseMessage<ReceptiiNeoperateResponse>> GetReceptiiNeoperate(ReceptiiNeoperateRequest request)
        {
            string url = baseURL + "/GetReceptiiNeoperate";

            // Even this lookup goes out as POST, with the filter carried in the body.
            return Invoke<ReceptiiNeoperateRequest, ReceptiiNeoperateResponse>(HttpMethod.Post, url, request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<Network.Models.BaseResponse>> UpdateStadiuWMSIntrari(UpdateStadiuWMSIntrariRequest request)
        {
            string url = baseURL + "/UpdateStadiuWMSIntrari";

            // Both update calls return only the shared Network.Models.BaseResponse, not a typed
            // payload. The name Network resolves through the enclosing RenteRio namespace.
            return Invoke<UpdateStadiuWMSIntrariRequest, Network.Models.BaseResponse>(HttpMethod.Post, url, request, defaultRequestHeader);
        }


        public Task<HttpResponseMessage<Network.Models.BaseResponse>> UpdateReceptiiPartialeIntrare(UpdateReceptiiPartialeRequest request)
        {
            string url = baseURL + "/UpdateReceptiiPartialeIntrare";

            return Invoke<UpdateReceptiiPartialeRequest, Network.Models.BaseResponse>(HttpMethod.Post, url, request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<AddNoteDePredareResponse>> AddNoteDePredare(AddNoteDepredareRequestWCF request)
        {
            string url = baseURL + "/AddNoteDePredare";

            // The parameter is already the WCF type, so callers build it themselves. The request
            // type is spelled AddNoteDepredareRequestWCF, while the route and the response use
            // AddNoteDePredare.
            return Invoke<AddNoteDepredareRequestWCF, AddNoteDePredareResponse>(HttpMethod.Post, url, request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<NotaDePredareResponse>> NotaDepredare(NotaDePredareRequestWCF request)
        {
            // The path is NotaDepredare with a lower-case p, unlike the other note routes. It is
            // sent exactly as written, so changing its casing changes the path requested.
            string url = baseURL + "/NotaDepredare";

            return Invoke<NotaDePredareRequestWCF, NotaDePredareResponse>(HttpMethod.Post, url, request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<HeadersNoteDepredareResponse>> NoteDePredareHeaders(HeadersNoteDePredareRequestWCF request)
        {
            string url = baseURL + "/NoteDePredareHeaders";

            // This returns the headers of the notes, separate from NotaDepredare, which fetches
            // one note.
            return Invoke<HeadersNoteDePredareRequestWCF, HeadersNoteDepredareResponse>(HttpMethod.Post, url, request, defaultRequestHeader);
        }

        #endregion
    }
}
