/*
 * Request body for a users query, serialized with the JSON key showDeletedItems.
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Contracts
{
    public class UsersRequest
    {
        [JsonProperty("showDeletedItems")]
        public bool ShowDeletedItems { get; set; }   
    }
}
