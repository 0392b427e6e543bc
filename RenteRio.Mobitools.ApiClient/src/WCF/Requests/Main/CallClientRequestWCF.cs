/*
 * Request body carrying a single integer, serialized under the JSON key "id".
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Main
{
    internal class CallClientRequestWCF
    {
        [JsonProperty("id")]
        public int Id { get; set; }
    }
}
