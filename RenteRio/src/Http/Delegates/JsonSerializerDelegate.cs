/*
 * Converts request objects into JSON HTTP bodies and reads JSON answer bodies back into objects
 * with Newtonsoft.Json, each delegate keeping the serializer settings it was built with.
 */
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace RenteRio.Http.Delegates {
   /// <summary>
   /// Turns a request object into the JSON body of a call.
   /// </summary>
   public class JsonSerializerDelegate<T> {
      readonly JsonSerializerSettings _settings;

      public JsonSerializerDelegate(JsonSerializerSettings settings = null) {
         // Without settings, Newtonsoft's default settings apply.
         _settings = settings ?? new JsonSerializerSettings();
      }

      public Task<HttpContent> GetHttpContentAsync(T value) {
         // Serialization runs synchronously, and the body is UTF-8 with content type
         // application/json. The result comes back as an already completed task.
         HttpContent content = new StringContent(JsonConvert.SerializeObject(value, _settings), Encoding.UTF8, "application/json");
         return Task.FromResult(content);
      }
   }

   /// <summary>
   /// Reads the JSON body of an answer into T.
   /// </summary>
   public class JsonDeserializerDelegate<T> {
      readonly JsonSerializerSettings _settings;

      public JsonDeserializerDelegate(JsonSerializerSettings settings = null) {
         _settings = settings ?? new JsonSerializerSettings();
      }

      public async Task<T> GetDataAsync(HttpContent content) {
         var json = await content.ReadAsStringAsync().ConfigureAwait(false);
         // An empty or whitespace-only body gives default(T) instead of a parse error. For
         // reference types that is null.
         return string.IsNullOrWhiteSpace(json) ? default(T) : JsonConvert.DeserializeObject<T>(json, _settings);
      }
   }
}
