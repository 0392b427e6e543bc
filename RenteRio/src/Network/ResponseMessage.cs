/*
 * Holds the outcome of one HTTP call as plain values: status code, reason phrase, success flag and
 * the full body text, or an error built by FromError. The body can then be read back as a JToken,
 * as an object of a given type, or as the value at a JSON path.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace RenteRio.Network {
   public interface IResponseError {
      Boolean IsSuccessStatusCode { get; set; }
      int StatusCode { get; set; }
      string ReasonPhrase { get; set; }
   }


   public class ResponseMessage : IResponseError {

      public bool IsSuccessStatusCode { get; set; } = false;

      public int StatusCode { get; set; } = 0;
      public string ReasonPhrase { get; set; } = null;
      public string Content { get; set; }

      internal static async Task<ResponseMessage> FromHttpResponse(HttpResponseMessage result) {
         return new ResponseMessage {
            Content = await result.Content.ReadAsStringAsync(),
            IsSuccessStatusCode = result.IsSuccessStatusCode,
            ReasonPhrase = result.ReasonPhrase,
            StatusCode = (int)result.StatusCode
         };
      }
      public static ResponseMessage FromError(int code, string message) {
         var ret = new ResponseMessage() {
            StatusCode = code,
            ReasonPhrase = message,
         };

         return ret;
      }

      /// <summary>
      /// A parse failure is recorded on the message itself. Success becomes false, StatusCode
      /// becomes -1 and the parser's message becomes ReasonPhrase, so a caller checking the flags
      /// afterwards sees an error.
      /// </summary>
      public JToken ToJson() {
         if (string.IsNullOrEmpty(Content))
            return null;

         try {
            return JToken.Parse(Content);
         } catch (Exception e) {
            IsSuccessStatusCode = false;
            StatusCode = -1;
            ReasonPhrase = e.Message;
            return null;
         }
      }

      public object GetObject(Type type) {
         if (string.IsNullOrWhiteSpace(Content))
            return null;
         return JsonConvert.DeserializeObject(Content, type);
      }

      public object GetObjectFromToken(Type type, string tokenName) {
         var json = ToJson();
         var odata = json?.SelectToken(tokenName);

         if (odata != null) {
            if (type == typeof(string)) {
               return odata.ToString();
            } else {
               var content = odata.ToString();
               // Example: a string token holding True gives True from ToString and is lowercased
               // to true, so that Json.NET reads it as a boolean.
               if (type == typeof(Boolean))
                  content = content.ToLower();
               return JsonConvert.DeserializeObject(content, type);
            }
         }
         return null;
      }
   }
}
