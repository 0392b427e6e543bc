/*
 * Sends one integer under the JSON key id.
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests
{
    public class UserGroupRequest
    {
        [JsonProperty("id")]
        public int Id{ get; set; }
    }
}
