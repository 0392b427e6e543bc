/*
 * Sits in an HttpClient handler chain in front of a plain HttpClientHandler and resends a request
 * on temporary failures: 503 after 5 s, 429 after 1 s, and socket errors after 2 s. It returns the
 * first response with any other status. The two log helpers format request or response details for
 * Logger only when a debugger was attached at construction.
 */
using RenteRio.Essentials;
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace RenteRio.Network {
   public class MessageHandler : DelegatingHandler {
      /// <summary>
      /// Read once when the handler is built, so attaching a debugger later does not turn logging
      /// on.
      /// </summary>
      private readonly bool LOG_ENABLED = Debugger.IsAttached;

      public MessageHandler() {
         InnerHandler = new HttpClientHandler();
      }

      protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) {
         // The loop has no retry limit. It ends with a returned response, with an exception that
         // is not a network error, or with cancellation, which makes Task.Delay or the send throw.
         while (true)
            try {
               var response = await base.SendAsync(request, cancellationToken);

               if (response.StatusCode == HttpStatusCode.ServiceUnavailable) {
                  // HTTP 503: wait longer and retry
                  await Task.Delay(5000, cancellationToken);
                  continue;
               }

               if (response.StatusCode == (HttpStatusCode)429) {
                  // HTTP 429: give it a short wait but don't hold the request longer than necessary
                  await Task.Delay(1000, cancellationToken);
                  continue;
               }

               return response;
            } catch (Exception ex) when (IsNetworkError(ex)) {
               // Network error, it's still possible to retry
               await Task.Delay(2000, cancellationToken);
            }
      }


      void LogResponse(HttpResponseMessage response) {
         if (!LOG_ENABLED)
            return;

         var sb = new StringBuilder("\nHTTP RESPONSE LOG\n");

         Tools.IndentLine(sb, $"Status Code: {(int)response.StatusCode}", 2);
         Tools.IndentLine(sb, $"Reason Phrase: " + response.ReasonPhrase, 2);
         Tools.IndentLine(sb, $"Headers:", 2);
         Tools.IndentLine(sb, response.Headers.ToString(), 3);
         // Content?.ToString() gives the content object's type name, not its text; the text
         // follows under Raw Content.
         Tools.IndentLine(sb, $"Body: " + (response.Content?.ToString() ?? $"* EMPTY *"), 2);
         if (response.Content != null) {
            Tools.IndentLine(sb, $"Raw Content:", 3);
            Tools.IndentLine(sb, response.Content.ReadAsStringAsync().Result, 4);
         }
         sb.AppendLine("END OF LOG");

         Logger.Write(sb.ToString());
      }

      async void LogRequest(HttpRequestMessage request) {
         if (!LOG_ENABLED)
            return;

         var sb = new StringBuilder("\nHTTP REQUEST LOG\n");

         Tools.IndentLine(sb, $"Request Uri: {request.RequestUri}", 2);
         Tools.IndentLine(sb, $"Method: {request.Method}", 2);
         Tools.IndentLine(sb, $"Headers:", 2);
         Tools.IndentLine(sb, request.Headers.ToString(), 3);
         Tools.IndentLine(sb, $"Body: " + (request.Content?.ToString() ?? $"* EMPTY *"), 2);
         if (request.Content != null) {
            Tools.IndentLine(sb, $"Raw Content:", 3);
            Tools.IndentLine(sb, await request.Content.ReadAsStringAsync(), 4);
         }
         sb.AppendLine("END OF LOG");

         Logger.Write(sb.ToString());
      }

      /// <summary>
      /// Walks the InnerException chain, so a SocketException wrapped at any depth counts, for
      /// example one inside an IOException inside an HttpRequestException.
      /// </summary>
      static bool IsNetworkError(Exception ex) {
         if (ex is System.Net.Sockets.SocketException) {
            return true;
         } else if (ex.InnerException != null) {
            return IsNetworkError(ex.InnerException);
         } else {
            return false;
         }
      }
   }
}
