/*
 * Provides typed JSON calls to an HTTP service for the mobile client. The constructor fixes the
 * base address and the product header once. Each call then copies the caller's headers into a
 * fresh RequestHeaders and serializes the optional body with ISO dates. It passes all of this,
 * with a JSON deserializer for the response type, to the inherited Invoke.
 */
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Http;
using RenteRio.Http.Delegates;
using RenteRio.Mobitools.ApiClient.Headers;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace RenteRio.Mobitools.ApiClient
{
    public abstract class BaseHttpService : HttpServiceBase
    {
        public BaseHttpService(IDiagnosticsService diagnosticsService, string hostAddress, int hostPort, TimeSpan? timeout, string runtimePlatform, string appVersion) : base(string.Format(@"http://{0}:{1}/", hostAddress, hostPort), new ProductHeaderValue($"RenteRio.InventoryMobile.MobileEdition.{runtimePlatform}", appVersion), string.Empty, diagnosticsService, null, timeout)
        {
        }

        protected async Task<HttpResponseMessage<TResponse>> Invoke<TRequest, TResponse>(HttpMethod httpMethod, string partialUrl, TRequest request = null, HTTPRequestHeader requestHeader = null, AuthenticationHeaderValue authenticationHeader = null, CancellationToken? cancellationToken = null) where TRequest : class
        {
            // Newtonsoft's DateFormatHandling.IsoDateFormat makes dates in the request body
            // serialize as ISO 8601 strings.
            var jsonSerializer = new JsonSerializerDelegate<TRequest>(new JsonSerializerSettings { DateFormatHandling = DateFormatHandling.IsoDateFormat });
            var jsonDeserializer = new JsonDeserializerDelegate<TResponse>();

            var httpContent = await jsonSerializer.GetHttpContentAsync(request);
            var _requestHeader = new RequestHeaders();

            // With no caller header the copied set stays empty; otherwise every key and value is
            // copied across.
            if (requestHeader != null)
                foreach (var header in requestHeader.Headers)
                    _requestHeader.Add(header.Key, header.Value);

            return await this.Invoke(jsonDeserializer, httpMethod, partialUrl, httpContent, authenticationHeader, _requestHeader, cancellationToken);
        }

        /// <summary>
        /// This variant sends no body: no serializer is created and no content is passed to the
        /// inherited Invoke.
        /// </summary>
        protected async Task<HttpResponseMessage<TResponse>> Invoke<TResponse>(HttpMethod httpMethod, string partialUrl, HTTPRequestHeader requestHeader = null, AuthenticationHeaderValue authenticationHeader = null, CancellationToken? cancellationToken = null)
        {
            var jsonDeserializer = new JsonDeserializerDelegate<TResponse>();
            var _requestHeader = new RequestHeaders();

            if (requestHeader != null)
                foreach (var header in requestHeader.Headers)
                    _requestHeader.Add(header.Key, header.Value);

            return await this.Invoke(jsonDeserializer, httpMethod, partialUrl, authenticationHeader, _requestHeader, cancellationToken);
        }

    }

}
