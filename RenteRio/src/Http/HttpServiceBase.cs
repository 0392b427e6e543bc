/*
 * Wraps one HttpClient per service instance. The constructor fixes the base address, User-Agent
 * and timeout. Invoke builds each request from the base path plus a partial URL, adds the
 * authorization and extra headers, and sends it. It logs the method, URI and status, and
 * deserializes the body only when the status is a success. DownloadDataAsync streams a body into a
 * caller's stream. All awaits use ConfigureAwait(false), so code after them may continue off the
 * UI thread.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Http.Delegates;

namespace RenteRio.Http {
   /// <summary>
   /// Base of the web service clients: sends calls to baseAddress + basePath + the partial URL with
   /// the client's User-Agent and the given headers, and reads the answers.
   /// </summary>
   public abstract class HttpServiceBase {
      /// <summary>
      /// Created once and reused for every call of this instance.
      /// </summary>
      readonly HttpClient _client;
      readonly string _basePath;
      readonly IDiagnosticsService _diagnosticsService;

      /// <param name="handler">null for the default handler.</param>
      /// <param name="timeout">null for the HttpClient default (100 s).</param>
      protected HttpServiceBase(string baseAddress, ProductHeaderValue userAgent, string basePath, IDiagnosticsService diagnosticsService, HttpMessageHandler handler, TimeSpan? timeout) {
         // With a handler passed in, HttpClient takes it as given.
         _client = handler == null ? new HttpClient() : new HttpClient(handler);
         _client.BaseAddress = new Uri(baseAddress);
         _client.DefaultRequestHeaders.UserAgent.Add(new ProductInfoHeaderValue(userAgent));
         if (timeout.HasValue)
            _client.Timeout = timeout.Value;
         // A null base path becomes empty so the concatenation in Invoke stays valid.
         _basePath = basePath ?? string.Empty;
         _diagnosticsService = diagnosticsService;
      }

      /// <summary>
      /// The overload for calls with no body sends null content.
      /// </summary>
      protected Task<HttpResponseMessage<TResponse>> Invoke<TResponse>(JsonDeserializerDelegate<TResponse> deserializer, HttpMethod httpMethod, string partialUrl, AuthenticationHeaderValue authenticationHeader, RequestHeaders headers, CancellationToken? cancellationToken) {
         return Invoke<HttpContent, TResponse>(deserializer, httpMethod, partialUrl, null, authenticationHeader, headers, cancellationToken);
      }

      protected async Task<HttpResponseMessage<TResponse>> Invoke<TContent, TResponse>(JsonDeserializerDelegate<TResponse> deserializer, HttpMethod httpMethod, string partialUrl, TContent content, AuthenticationHeaderValue authenticationHeader, RequestHeaders headers, CancellationToken? cancellationToken) where TContent : HttpContent {
         // The request is disposed when the call finishes. The response is not disposed, because
         // it travels inside the returned wrapper.
         using (var request = new HttpRequestMessage(httpMethod, _basePath + partialUrl) { Content = content }) {
            request.Headers.Authorization = authenticationHeader;
            // TryAddWithoutValidation skips header format checks. A header the collection cannot
            // take is skipped instead of throwing, and a null value is sent as empty.
            if (headers != null)
               foreach (var header in headers)
                  request.Headers.TryAddWithoutValidation(header.Key, header.Value ?? string.Empty);

            // Network failures and timeouts surface as exceptions from SendAsync. A non-success
            // status does not throw.
            var response = await _client.SendAsync(request, cancellationToken ?? CancellationToken.None).ConfigureAwait(false);
            _diagnosticsService?.Trace($"{httpMethod} {request.RequestUri}: {(int)response.StatusCode} {response.ReasonPhrase}");

            // On a non-success status, Data is default(TResponse). Callers must check
            // IsSuccessStatusCode rather than rely on Data being null.
            var data = response.IsSuccessStatusCode ? await deserializer.GetDataAsync(response.Content).ConfigureAwait(false) : default(TResponse);
            return new HttpResponseMessage<TResponse>(response, data);
         }
      }

      /// <summary>
      /// Copies the file at the URL (absolute, or relative to the base address) into destination,
      /// reporting the percentage done when the size is known.
      /// </summary>
      protected async Task DownloadDataAsync(string requestUrl, Stream destination, IProgress<float> progress = null, CancellationToken cancellationToken = default(CancellationToken)) {
         // ResponseHeadersRead returns once the headers arrive, so the body is streamed in chunks
         // rather than buffered whole in memory.
         using (var response = await _client.GetAsync(requestUrl, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false)) {
            // A non-success status throws here, before anything is written to destination.
            response.EnsureSuccessStatusCode();
            // Content-Length may be absent (null); in that case no progress is reported.
            var total = response.Content.Headers.ContentLength;
            using (var source = await response.Content.ReadAsStreamAsync().ConfigureAwait(false)) {
               var buffer = new byte[81920];
               long copied = 0;
               int read;
               while ((read = await source.ReadAsync(buffer, 0, buffer.Length, cancellationToken).ConfigureAwait(false)) > 0) {
                  await destination.WriteAsync(buffer, 0, read, cancellationToken).ConfigureAwait(false);
                  copied += read;
                  // Reports a percentage after each chunk. For example, with a total of 200000
                  // bytes and a first read of 81920, it reports 40.96. Reads can be shorter than
                  // the buffer.
                  if (total > 0)
                     progress?.Report(copied * 100f / total.Value);
               }
            }
         }
      }
   }
}
