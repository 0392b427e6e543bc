/*
 * Sends the two Incasari calls to the web service's Incasari route, both as POST through the
 * Invoke method inherited from BaseHttpService. Each public method joins baseURL with its endpoint
 * name. It then puts the caller's request, together with the company and subunit keys, into a WCF
 * request object. Finally it attaches a header that is rebuilt on every call from the current
 * database connection identifier, the device and the signed-in user.
 */
using RenteRio.Http;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services.Requests.Incasari;
using RenteRio.Network;
using RenteRio.WinMENTOR.API.Models.Incasari.Requests;
using RenteRio.WinMENTOR.API.Models.Incasari.Responses;
using System;

using System.Net.Http.Headers;

using System.Threading.Tasks;

namespace RenteRio.InventoryMobile.Core.Services.Http
{
    public class HttpIncasariService : BaseHttpService, IIncasariService
    {
        private const string baseURL = "RenteRio.WinMentor.WebService/Incasari";

        /// <summary>
        /// A null timeout is passed on unchanged to BaseHttpService, which picks the limit.
        /// </summary>
        public HttpIncasariService(TimeSpan? timeout = null) : base(timeout) { }

        /// <summary>
        /// This is expression-bodied, so each access reads SecurityBLL again and a user change
        /// shows up on the next request. With no current user, or no User inside it, the ID,
        /// password and ID string become null instead of throwing. The user ID is sent twice: once
        /// as the value and once as its string form.
        /// </summary>
        private HTTPRequestHeader defaultRequestHeader => new HTTPRequestHeader(MobileRestApi.Instance.DatabaseConnectionIdentifier,
                                                                                SecurityBLL.DeviceId,
                                                                                SecurityBLL.CurrentUser?.User?.ID,
                                                                                SecurityBLL.CurrentUser?.UserPassword,
                                                                                SecurityBLL.CurrentUser?.User?.ID.ToString());

        #region Incasari Service

        public Task<HttpResponseMessage<IncasareNouaResponse>> IncasareNoua(int fkFirma, int fkSubunitate, IncasareNouaRequest request)
        {
            string url = baseURL + "/IncasareNoua";

            // The company and subunit keys sit beside the caller's request in the wrapper, not
            // inside it.
            var requestWCF = new IncasareNouaRequestWCF()
            {
                FkFirma = fkFirma,
                FkSubunitate = fkSubunitate,
                Request = request
            };

            return Invoke<IncasareNouaRequestWCF, IncasareNouaResponse>(System.Net.Http.HttpMethod.Post,
                                                                        url,
                                                                        requestWCF,
                                                                        defaultRequestHeader);
        }

        public Task<HttpResponseMessage<IncasariAgentResponse>> IncasariAgent(int fkFirma, int fkSubunitate, IncasariAgentRequest request)
        {
            string url = baseURL + "/IncasariAgent";

            // This uses the same wrapper shape as IncasareNoua. Note that the type is
            // IncasareAgentRequestWCF, singular, while the route and the response use
            // IncasariAgent.
            var requestWCF = new IncasareAgentRequestWCF()
            {
                FkFirma = fkFirma,
                FkSubunitate = fkSubunitate,
                Request = request
            };

            return Invoke<IncasareAgentRequestWCF, IncasariAgentResponse>(System.Net.Http.HttpMethod.Post,
                                                                        url,
                                                                        requestWCF,
                                                                        defaultRequestHeader);
        }

        #endregion
    }
}
