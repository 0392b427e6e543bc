/*
 * Sends outgoing-document operations to the web service as HTTP POST calls. Each public method
 * wraps the caller's request model in a matching envelope class, whose only property is written
 * under the JSON key "request". It builds the path from baseURL plus the operation name, and
 * passes the envelope, the verb and a fresh credentials header to the inherited Invoke. The task
 * from Invoke is returned as is: nothing here awaits, retries or checks the response. Credentials
 * are read from the ISessionContext given to the constructor each time a header is built, so a
 * later change to the session affects the next call.
 */
using System;
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Http;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.ApiClient.WCF.Requests.Outgoing;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.API.Models.Iesiri.Responses;
using System.Threading.Tasks;

namespace RenteRio.Mobitools.ApiClient
{
    /// <summary>
    /// The only state added to BaseHttpService is the session reference; every call builds its own
    /// envelope and header.
    /// </summary>
    public class HttpOutgoingService : BaseHttpService, IOutgoingService
    {
        #region Constants & Privates

        /// <summary>
        /// Each operation name is added after this path, for example
        /// "RenteRio.WinMentor.WebService/WMIesiri/FacturaIesire".
        /// </summary>
        private const string baseURL = "RenteRio.WinMentor.WebService/WMIesiri";

        /// <summary>
        /// The getter builds a new header object on each access rather than caching one, so each
        /// request carries the session's current connection id, device, user and password. The salt
        /// is the user id as text: a UserId of 42 gives the salt "42". A null session context makes
        /// this throw NullReferenceException when any operation runs.
        /// </summary>
        private Headers.HTTPRequestHeader defaultRequestHeader => new Headers.HTTPRequestHeader(
            databaseConnectionId: _sessionContext.DatabaseConnectionIdentifier,
            deviceID: _sessionContext.DeviceId,
            userID: _sessionContext.UserId,
            password: _sessionContext.Password,
            salt: _sessionContext.UserId.ToString());

        /// <summary>
        /// Assigned only in the constructor and read only by defaultRequestHeader.
        /// </summary>
        private ISessionContext _sessionContext;

        #endregion

        #region Constructor


        /// <summary>
        /// Host, port, optional timeout, platform and app version go unchanged to BaseHttpService.
        /// The argument named authenticationService is kept as the session context and is not
        /// checked for null here.
        /// </summary>
        public HttpOutgoingService(IDiagnosticsService diagnosticsService, ISessionContext authenticationService, string hostAddress, int hostPort, TimeSpan? timeout, string runtimePlatform, string appVersion) : base(diagnosticsService, hostAddress, hostPort, timeout, runtimePlatform, appVersion)
        {
            _sessionContext = authenticationService;
        }

        #endregion

        #region Methods

        public Task<HttpResponseMessage<IesiriHeadersResponse>> IesiriHeaders(IesiriHeadersRequest request)
        {
            // The type arguments are the envelope type to serialize and the response model to read
            // back; they must match the envelope built in the request argument.
            return base.Invoke<IesiriHeadersRequestWCF, IesiriHeadersResponse>(
                httpMethod: System.Net.Http.HttpMethod.Post,
                partialUrl: $"{baseURL}/IesiriHeaders",
                request: new IesiriHeadersRequestWCF
                {
                    Request = request
                },
                requestHeader: defaultRequestHeader
                );
        }

        public Task<HttpResponseMessage<InfoFacturiClientiResponse>> InfoFacturiClienti(InfoFacturiClientiRequest request)
        {
            return base.Invoke<InfoFacturiClientiRequestWCF, InfoFacturiClientiResponse>(
                httpMethod: System.Net.Http.HttpMethod.Post,
                partialUrl: $"{baseURL}/InfoFacturiClienti",
                request: new InfoFacturiClientiRequestWCF
                {
                    Request = request
                },
                requestHeader: defaultRequestHeader
                );
        }

        public Task<HttpResponseMessage<IesireReturResponse>> ReturIesire(ReturIesireRequest request)
        {
            return base.Invoke<ReturIesireRequestWCF, IesireReturResponse>(
                httpMethod: System.Net.Http.HttpMethod.Post,
                partialUrl: $"{baseURL}/ReturIesire",
                request: new ReturIesireRequestWCF
                {
                    Request = request
                },
                requestHeader: defaultRequestHeader
                );
        }

        public Task<HttpResponseMessage<HeadersFacturiIesiriClientResponse>> HeadersFacturiIesiriClient(HeadersFacturiIesiriClientRequest request)
        {
            return base.Invoke<HeadersFacturiIesiriClientRequestWCF, HeadersFacturiIesiriClientResponse>(
                httpMethod: System.Net.Http.HttpMethod.Post,
                partialUrl: $"{baseURL}/HeadersFacturiIesiriClient",
                request: new HeadersFacturiIesiriClientRequestWCF
                {
                    Request = request
                },
                requestHeader: defaultRequestHeader
                );
        }

        public Task<HttpResponseMessage<FacturaIesireResponse>> FacturaIesire(FacturaIesireRequest request)
        {
            return base.Invoke<FacturaIesireRequestWCF, FacturaIesireResponse>(
                httpMethod: System.Net.Http.HttpMethod.Post,
                partialUrl: $"{baseURL}/FacturaIesire",
                request: new FacturaIesireRequestWCF
                {
                    Request = request
                },
                requestHeader: defaultRequestHeader
                );
        }

        public Task<HttpResponseMessage<AddBonDeConsumResponse>> AddBonDeConsum(AddBonDeConsumRequest request)
        {
            return base.Invoke<AddBonDeConsumRequestWCF, AddBonDeConsumResponse>(
                httpMethod: System.Net.Http.HttpMethod.Post,
                partialUrl: $"{baseURL}/AddBonDeConsum",
                request: new AddBonDeConsumRequestWCF
                {
                    Request = request
                },
                requestHeader: defaultRequestHeader
            );
        }

        /// <summary>
        /// BonDeConsum and AddBonDeConsum follow the same envelope pattern but use their own
        /// request, envelope and response types and paths.
        /// </summary>
        public Task<HttpResponseMessage<BonDeConsumResponse>> BonDeConsum(BonDeConsumRequest request)
        {
            return base.Invoke<BonDeConsumRequestWCF, BonDeConsumResponse>(
                httpMethod: System.Net.Http.HttpMethod.Post,
                partialUrl: $"{baseURL}/BonDeConsum",
                request: new BonDeConsumRequestWCF
                {
                    Request = request
                },
                requestHeader: defaultRequestHeader
            );
        }

        /// <summary>
        /// The method name and path use the BonuriDeConsumHeaders order, while the request and
        /// envelope types use HeadersBonuriDeConsum.
        /// </summary>
        public Task<HttpResponseMessage<HeadersBonuriDeConsumResponse>> BonuriDeConsumHeaders(HeadersBonuriDeConsumRequest request)
        {
            return base.Invoke<HeadersBonuriDeConsumRequestWCF, HeadersBonuriDeConsumResponse>(
                httpMethod: System.Net.Http.HttpMethod.Post,
                partialUrl: $"{baseURL}/BonuriDeConsumHeaders",
                request: new HeadersBonuriDeConsumRequestWCF
                {
                    Request = request
                },
                requestHeader: defaultRequestHeader
            );
        }

        #endregion
    }
}
