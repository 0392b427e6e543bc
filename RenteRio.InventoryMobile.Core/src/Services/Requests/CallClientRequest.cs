/*
 * Request body carrying one integer, serialized under the JSON name "id".
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests
{
    public class CallClientRequest
    {
        [JsonProperty("id")]
        public int Id { get; set; }
    }
}
