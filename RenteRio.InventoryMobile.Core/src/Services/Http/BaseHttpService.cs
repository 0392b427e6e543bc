/*
 * Provides the shared HTTP plumbing for the app's server services. The server host and port are
 * kept in device preferences and combined into the base URL when a service is constructed. That
 * URL is sent along with a product header naming the platform and app version. The two Invoke
 * overloads copy an HTTPRequestHeader into RequestHeaders and attach a JSON deserializer for the
 * expected response type. The body-carrying overload also JSON-serializes the request, and then
 * both hand everything to the inherited Invoke.
 */
using RenteRio.Http;
using RenteRio.Http.Delegates;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.Network;
using RenteRio.WinMENTOR.API.Models.Security;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.Core.Services.Http
{
    public abstract class BaseHttpService : HttpServiceBase
    {
        /// <summary>
        /// Port used until a value has been stored under the HostPort preference key.
        /// </summary>
        private const int defaultPort = 28818;
        private const string defaultHost = "";

        /// <summary>
        /// Read from and written to preferences under the key "HostAddress" on every access, so a
        /// value set here persists across app restarts.
        /// </summary>
        public static string HostAddress
        {
            get => Preferences.Get(nameof(HostAddress), defaultHost);
            set => Preferences.Set(nameof(HostAddress), value);
        }

        public static int HostPort
        {
            get => Preferences.Get(nameof(HostPort), defaultPort);
            set => Preferences.Set(nameof(HostPort), value);
        }

        public BaseHttpService(TimeSpan? timeout)
            : base(
                $"http://{HostAddress}:{HostPort}/",
                new ProductHeaderValue($"RenteRio.InventoryMobile.MobileEdition.{Device.RuntimePlatform}", AppInfo.VersionString),
                string.Empty,
                RenteRio.Diagnostics.XF.Diagnostics.Instance,
                null,
                timeout)
        { }

        protected async Task<HttpResponseMessage<TResponse>> Invoke<TResponse>(
            HttpMethod httpMethod,
            string partialUrl,
            HTTPRequestHeader requestHeader = null,
            AuthenticationHeaderValue authenticationHeader = null,
            CancellationToken? cancellationToken = default)
        {
            var deserializer = new JsonDeserializerDelegate<TResponse>();
            var headers = new RequestHeaders();

            // Each key/value pair of the caller's header object is copied into the transport
            // header collection before the call.
            foreach (var header in requestHeader.Headers)
            {
                headers.Add(header.Key, header.Value);
            }

            return await Invoke<TResponse>(deserializer, httpMethod, partialUrl, authenticationHeader, headers, cancellationToken);
        }

        protected async Task<HttpResponseMessage<TResponse>> Invoke<TRequest, TResponse>(
                HttpMethod httpMethod,
                string partialUrl,
                TRequest request = null,
                HTTPRequestHeader requestHeader = null,
                AuthenticationHeaderValue authenticationHeader = null,
                CancellationToken? cancellationToken = default)
            where TRequest : class
        {
            // Dates in the request body are written as ISO 8601 strings.
            var jsonSettings = new JsonSerializerSettings() { DateFormatHandling = DateFormatHandling.IsoDateFormat };

            var serializer = new JsonSerializerDelegate<TRequest>(jsonSettings);
            var content = await serializer.GetHttpContentAsync(request);
            var deserializer = new JsonDeserializerDelegate<TResponse>();

            var headers = new RequestHeaders();

            foreach (var header in requestHeader.Headers)
            {
                headers.Add(header.Key, header.Value);
            }

            return await Invoke<HttpContent, TResponse>(deserializer, httpMethod, partialUrl, content, authenticationHeader, headers, cancellationToken);
        }
    }
}
