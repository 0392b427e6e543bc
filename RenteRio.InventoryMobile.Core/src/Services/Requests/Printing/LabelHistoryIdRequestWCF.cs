/*
 * Internal body that sends a single integer under the key id.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Printing;

internal class LabelHistoryIdRequestWCF
{
    [JsonProperty("id")]
    public int Id { get; set; }
}
