using System.Net;

namespace RenteRio.Http {
   /// <summary>
   /// The answer of a call: the HTTP status and, on success, the body read into T.
   /// </summary>
   public class HttpResponseMessage<T> {
      public System.Net.Http.HttpResponseMessage OriginalResponse { get; }
      public T Data { get; }

      public bool IsSuccessStatusCode => OriginalResponse.IsSuccessStatusCode;
      public HttpStatusCode StatusCode => OriginalResponse.StatusCode;
      public string StatusMessage => OriginalResponse.ReasonPhrase;

      public HttpResponseMessage(System.Net.Http.HttpResponseMessage originalResponse, T data) {
         OriginalResponse = originalResponse;
         Data = data;
      }
   }
}
