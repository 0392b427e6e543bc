/*
 * Sends single HTTP requests against a base address fixed at construction. The two public
 * SendRequest overloads choose a JSON or a form-encoded body and both lead into the private one.
 * The private method turns GET parameters into a query string, uses a new HttpClient per call and
 * wraps the outcome in a ResponseMessage. Sending failures come back as status -1 rather than as
 * exceptions. Requests and responses are logged when a debugger is attached or the diagnostics
 * level allows verbose output, and a separate FTP upload path sends a file or stream.
 */
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Diagnostics.Abstraction.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace RenteRio.Network {

   public class RestApi {

      IDiagnosticsService _diagnosticsService;

      const string userAgentKey = "User-Agent";
      string _userAgent = null;
      private Uri _baseAddress;

      public enum ContentType {
         ApplicationJson,
         ApplicationXwwwFormUrlencoded
      }


      public RestApi(IDiagnosticsService diagnosticsService, string userAgent, string hostAddress, int port = 0, bool useHttps = false) {
         _diagnosticsService = diagnosticsService;
         if (string.IsNullOrEmpty(userAgent))
            throw new ArgumentException("User-Agent is mandatory");
         _userAgent = userAgent;
         if (string.IsNullOrWhiteSpace(hostAddress))
            hostAddress = "SERVER";

         // useHttps picks the https scheme, and a positive port is appended after a colon, while 0
         // or less keeps the scheme's default port. A blank host falls back to a fixed host name.
         _baseAddress = new Uri((useHttps ? "https" : "http") + "://" + hostAddress + (port > 0 ? $":{port}" : string.Empty));
      }

      public async Task<ResponseMessage> SendRequest(HttpMethod requestType, string url, Dictionary<string, string> headers = null,
         JContainer json = null, CancellationToken? cancellationToken = null, int timeoutSeconds = 30, string basicUsername = "",
         string basicPassword = "", bool useMicrosoftDateFormat = false, string dateFormat = "", bool ignoreNullValue = false) {
         return await SendRequest(requestType, ContentType.ApplicationJson, url, headers, json, cancellationToken, timeoutSeconds, basicUsername, basicPassword, useMicrosoftDateFormat, dateFormat, ignoreNullValue);
      }

      public async Task<ResponseMessage> SendRequest(HttpMethod requestType, string url, Dictionary<string, string> headers = null,
         Dictionary<string, string> param = null, CancellationToken? cancellationToken = null, int timeoutSeconds = 30,
         string basicUsername = "", string basicPassword = "", string dateFormat = "", bool ignoreNullValue = false) {
         // Form requests never use the Microsoft date format, and dateFormat and ignoreNullValue
         // affect only JSON serialization, so they change nothing on this path.
         return await SendRequest(requestType, ContentType.ApplicationXwwwFormUrlencoded, url, headers, param, cancellationToken, timeoutSeconds, basicUsername, basicPassword, false, dateFormat, ignoreNullValue);
      }

      private async Task<ResponseMessage> SendRequest(HttpMethod requestType, ContentType contentType, string url, Dictionary<string, string> headers = null, object parameter = null,
         CancellationToken? cancellationToken = null, int timeoutSeconds = 30, string basicUsername = "", string BasicPassword = "", bool useMicrosoftDateFormat = false, string dateFormat = "", bool ignoreNullValue = false) {

         // Uri.ToString of a host-only address ends with a slash, so url is added as a path after
         // it. The result is absolute, so client.BaseAddress below does not change it.
         url = _baseAddress?.ToString() + url;
         var sw = new Stopwatch();
         sw.Start();

         HttpContent content = null;

         if (parameter != null) {
            if (contentType == ContentType.ApplicationJson) {
               var microsoftDateFormatSettings = new JsonSerializerSettings() {
                  DateFormatHandling = useMicrosoftDateFormat ? DateFormatHandling.MicrosoftDateFormat : DateFormatHandling.IsoDateFormat,
                  NullValueHandling = ignoreNullValue ? NullValueHandling.Ignore : NullValueHandling.Include
               };
               if (!string.IsNullOrWhiteSpace(dateFormat))
                  microsoftDateFormatSettings.DateFormatString = dateFormat;

               var json = JsonConvert.SerializeObject(parameter, microsoftDateFormatSettings);
               // For GET, the JContainer must be a JObject whose values convert to strings, and it
               // becomes form pairs instead of a JSON body. This runs before the try below, so a
               // failing cast or conversion reaches the caller as an exception.
               content = requestType == HttpMethod.Get ? ConvertToHttpContent((JObject)parameter) : new StringContent(json, Encoding.UTF8, "application/json");
            } else if (contentType == ContentType.ApplicationXwwwFormUrlencoded) {
               content = new FormUrlEncodedContent((Dictionary<string, string>)parameter);
            }
         }

         // For GET, any content built above becomes the query string and the body is dropped.
         // Example: pairs a=1 and b=x y become ?a=1&b=x+y.
         if (requestType == HttpMethod.Get && content != null) {
            string query = await content.ReadAsStringAsync();
            url = url + "?" + query;
            content = null;
         }

         // A new client is created for each call and disposed when the request finishes.
         // timeoutSeconds, 30 by default, covers the whole send.
         using (var client = new HttpClient()) {
            client.Timeout = TimeSpan.FromSeconds(timeoutSeconds);
            client.BaseAddress = _baseAddress;
            client.DefaultRequestHeaders.Clear();

            // Basic credentials are sent only for a non-blank user name. user:password is
            // ASCII-encoded and then Base64-encoded, and the password may be empty.
            if (!string.IsNullOrWhiteSpace(basicUsername)) {
               var byteArray = Encoding.ASCII.GetBytes($"{basicUsername}:{BasicPassword}");
               client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));
            }

            try {
               // Headers are added as given. A header the collection rejects throws inside the
               // try, so the call returns the -1 error instead of sending.
               using (var request = new HttpRequestMessage(requestType, url) { Content = content }) {
                  request.Headers.Add(userAgentKey, _userAgent);
                  if (headers != null) {
                     foreach (var header in headers) {
                        request.Headers.Add(header.Key, header.Value);
                     }
                  }
                  await LogRequestMessage(request);
                  HttpResponseMessage httpResponse = null;
                  if (cancellationToken.HasValue)
                     httpResponse = await client.SendAsync(request, cancellationToken.Value);
                  else
                     httpResponse = await client.SendAsync(request);

                  sw.Stop();
                  LogHttpRequest(httpResponse, sw.ElapsedMilliseconds);

                  // A non-success HTTP status does not throw here. It comes back with
                  // IsSuccessStatusCode false and the real status code.
                  ResponseMessage res = await ResponseMessage.FromHttpResponse(httpResponse);
                  return res;
               }
            } catch (Exception e) {
               // Failures while sending, including the client timeout and cancellation, become
               // StatusCode -1. The inner exception's message is preferred because HttpClient
               // wraps the underlying cause.
               return ResponseMessage.FromError(-1, e.InnerException != null ? e.InnerException.Message : e.Message);
            }
         }
      }

      private HttpContent ConvertToHttpContent(JObject json) {
         if (json == null)
            return null;

         var dict = json.ToObject<Dictionary<string, string>>();
         return new FormUrlEncodedContent(dict);
      }

      public async Task<FtpStatusCode> FtpUploadAsync(string uri, string userName, string password, string filePath) {
         using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read)) {
            return await FtpUploadAsync(uri, userName, password, fileStream);
         }
      }

      /// <summary>
      /// Copies from the stream's current position to its end. FTP errors from GetRequestStream or
      /// GetResponseAsync are not caught and reach the caller.
      /// </summary>
      public async Task<FtpStatusCode> FtpUploadAsync(string uri, string userName, string password, Stream fileStream) {

         var request = (FtpWebRequest)WebRequest.Create(uri);
         request.Method = WebRequestMethods.Ftp.UploadFile;
         request.Credentials = new NetworkCredential(userName, password);

         using (var requestStream = request.GetRequestStream()) {
            await fileStream.CopyToAsync(requestStream);
         }

         using (var response = (FtpWebResponse)await request.GetResponseAsync()) {
            return response.StatusCode;
         }
      }

      /// <summary>
      /// Checked on each use. With no diagnostics service, the lifted comparison against null is
      /// false, so only an attached debugger turns logging on.
      /// </summary>
      bool LOG_ENABLED => Debugger.IsAttached || _diagnosticsService?.Level <= LogVerbosity.Verbose;

      private async Task LogHttpRequest(HttpResponseMessage response, double millis) {
         if (!LOG_ENABLED)
            return;
         if (response == null)
            return;

         var sb = new StringBuilder("RESPONSE LOG\n");

         IndentLine(sb, $"Execution time: {millis:F0}ms", 1);
         IndentLine(sb, $"Status Code: {(int)response.StatusCode}", 1);
         IndentLine(sb, $"Reason Phrase: " + response.ReasonPhrase, 1);
         IndentLine(sb, $"Headers:", 1);
         IndentLine(sb, response.Headers.ToString(), 2);
         IndentLine(sb, $"Body: " + (response.Content?.ToString() ?? $"* EMPTY *"), 1);
         if (response.Content != null) {
            // Raw body text is logged only for plain text, JSON and XML, and JSON is re-indented
            // first.
            if (new[] { "text/plain", "application/json", "text/xml" }.Contains(response.Content.Headers.ContentType.MediaType)) {
               IndentLine(sb, $"Raw Content:", 2);
               var content = await response?.Content?.ReadAsStringAsync();
               if (response?.Content?.Headers?.ContentType?.MediaType == "application/json")
                  content = JToken.Parse(content).ToString(Formatting.Indented);
               IndentLine(sb, content, 3);
            }
         }
         sb.AppendLine("END OF RESPONSE");

         // Output goes to debug output only when there is no diagnostics service, and to its Trace
         // otherwise.
         if (_diagnosticsService == null)
            Debug.Print(sb.ToString());
         _diagnosticsService?.Trace(sb.ToString());
      }
      private async Task LogRequestMessage(HttpRequestMessage request) {
         if (!LOG_ENABLED)
            return;
         if (request == null)
            return;

         var sb = new StringBuilder("\nREQUEST LOG \n");

         IndentLine(sb, $"Request Uri: {request.RequestUri}", 1);
         IndentLine(sb, $"Method: {request.Method}", 1);
         IndentLine(sb, $"Headers:", 1);
         var hdr = request.Headers.ToString();
         foreach (var line in hdr.Split('\n')) {
            // Hides the credentials but keeps the scheme. A line Authorization: Basic followed by
            // the credentials is logged as Authorization: Basic ... (Undisclosed), and with no
            // space after the scheme only the header name is kept.
            if (line.StartsWith("Authorization:")) {
               var schemeEnd = line.IndexOf(' ', "Authorization: ".Length);
               IndentLine(sb, (schemeEnd > 0 ? line.Substring(0, schemeEnd) : "Authorization:") + " ... (Undisclosed)", 2);
            } else
               IndentLine(sb, line, 2);
         }
         IndentLine(sb, $"Body: " + (request.Content?.ToString() ?? $"* EMPTY *"), 1);
         if (request.Content != null) {
            IndentLine(sb, $"Raw Content:", 2);
            IndentLine(sb, await request.Content?.ReadAsStringAsync(), 3);
         }
         sb.AppendLine("END OF REQUEST");

         if (_diagnosticsService == null)
            Debug.Print(sb.ToString());
         _diagnosticsService?.Trace(sb.ToString());
      }

      /// <summary>
      /// Writes each non-blank line of value on its own line with two spaces per level and drops
      /// blank lines. Example: level 2 indents by four spaces.
      /// </summary>
      static void IndentLine(StringBuilder sb, string value, int indentLevel) {
         string indent = new String(' ', indentLevel * 2);
         string[] lines = value.Split(new[] { '\n' });
         foreach (var l in lines) {
            if (!string.IsNullOrWhiteSpace(l)) {
               sb.AppendLine(indent + l);
            }
         }
      }

   }
}
