/*
 * Implements IOutgoingService over HTTP against the WMIesiri endpoints. Every method POSTs to the
 * base path plus a segment equal to its own name, hands the body and a freshly built header to the
 * inherited Invoke, and returns that task without awaiting it. The first four methods take the
 * envelope type from the caller directly. The other four take the inner request and wrap it in a
 * new envelope's Request property first.
 */
using RenteRio.Essentials;
using RenteRio.Network;
using RenteRio.WinMENTOR.API.Models.Iesiri;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.API.Models.Iesiri.Responses;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.Models;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services.Requests.Outgoing;

using Newtonsoft.Json;

using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace RenteRio.InventoryMobile.Core.Services.Http
{
    public class HttpOutgoingService : BaseHttpService, IOutgoingService
    {
        private const string baseURL = "RenteRio.WinMentor.WebService/WMIesiri";


        /// <summary>
        /// The timeout goes straight to the base class. Unlike the TALNORIO service it has no
        /// default value, although null is accepted.
        /// </summary>
        public HttpOutgoingService(TimeSpan? timeout) : base(timeout)
        {
        }

        /// <summary>
        /// Built anew on each access, so every request carries the current database connection,
        /// device and user. With no signed-in user, or no User object, the user fields are null.
        /// The employee ID argument is filled with the user ID as text.
        /// </summary>
        private HTTPRequestHeader defaultRequestHeader
        { get
            {
                return new HTTPRequestHeader(databaseConnectionIdentifier: MobileRestApi.Instance.DatabaseConnectionIdentifier,
                    deviceId: SecurityBLL.DeviceId,
                    userId: SecurityBLL.CurrentUser?.User?.ID,
                    userPassword: SecurityBLL.CurrentUser?.UserPassword,
                    employeeId: SecurityBLL.CurrentUser?.User?.ID.ToString());
            }
        }

        /// <summary>
        /// This method and the three after it pass the caller's envelope object through unchanged,
        /// so the caller fills its fields.
        /// </summary>
        public Task<RenteRio.Http.HttpResponseMessage<IesiriHeadersResponse?>> IesiriHeaders(IesiriHeadersRequestWCF request)
        {
            return Invoke<IesiriHeadersRequestWCF, IesiriHeadersResponse?>(HttpMethod.Post, $"{baseURL}/IesiriHeaders", request, defaultRequestHeader);
        }

        public Task<RenteRio.Http.HttpResponseMessage<InfoFacturiClientiResponse?>> InfoFacturiClienti(InfoFacturiClientiRequestWCF request)
        {
            return Invoke<InfoFacturiClientiRequestWCF, InfoFacturiClientiResponse?>(HttpMethod.Post, $"{baseURL}/InfoFacturiClienti", request, defaultRequestHeader);
        }

        public Task<RenteRio.Http.HttpResponseMessage<IesireReturResponse?>> ReturIesire(ReturIesireRequestWCF request)
        {
            return Invoke<ReturIesireRequestWCF, IesireReturResponse?>(HttpMethod.Post, $"{baseURL}/ReturIesire", request, defaultRequestHeader);
        }

        public Task<RenteRio.Http.HttpResponseMessage<HeadersFacturiIesiriClientResponse?>> HeadersFacturiIesiriClient(HeadersFacturiIesiriClientRequestWCF request)
        {
            return Invoke<HeadersFacturiIesiriClientRequestWCF, HeadersFacturiIesiriClientResponse?>(HttpMethod.Post, $"{baseURL}/HeadersFacturiIesiriClient", request, defaultRequestHeader);
        }


        /// <summary>
        /// From here on each method wraps the plain request in a new envelope. Callers of these
        /// four never construct the WCF type themselves.
        /// </summary>
        public Task<RenteRio.Http.HttpResponseMessage<FacturaIesireResponse?>> FacturaIesire(FacturaIesireRequest request)
        {
            return Invoke<FacturaIesireRequestWCF, FacturaIesireResponse?>(HttpMethod.Post, $"{baseURL}/FacturaIesire", new FacturaIesireRequestWCF { Request = request }, defaultRequestHeader);
        }

        public Task<RenteRio.Http.HttpResponseMessage<AddBonDeConsumResponse?>> AddBonDeConsum(AddBonDeConsumRequest request)
        {
            return Invoke<AddBonDeConsumRequestWCF, AddBonDeConsumResponse?>(HttpMethod.Post, $"{baseURL}/AddBonDeConsum", new AddBonDeConsumRequestWCF { Request = request }, defaultRequestHeader);
        }
        public Task<RenteRio.Http.HttpResponseMessage<BonDeConsumResponse?>> BonDeConsum(BonDeConsumRequest request)
        {
            return Invoke<BonDeConsumRequestWCF, BonDeConsumResponse?>(HttpMethod.Post, $"{baseURL}/BonDeConsum", new BonDeConsumRequestWCF { Request = request }, defaultRequestHeader);
        }
        /// <summary>
        /// The method name and URL segment both read BonuriDeConsumHeaders, while the request and
        /// response types put Headers first; the path follows the method name.
        /// </summary>
        public Task<RenteRio.Http.HttpResponseMessage<HeadersBonuriDeConsumResponse?>> BonuriDeConsumHeaders(HeadersBonuriDeConsumRequest request)
        {
            return Invoke<HeadersBonuriDeConsumRequestWCF, HeadersBonuriDeConsumResponse?>(HttpMethod.Post, $"{baseURL}/BonuriDeConsumHeaders", new HeadersBonuriDeConsumRequestWCF { Request = request }, defaultRequestHeader);
        }
    }
}
