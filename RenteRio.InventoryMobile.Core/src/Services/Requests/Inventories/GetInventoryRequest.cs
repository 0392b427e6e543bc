/*
 * Flat body of two required integer codes plus one optional identifier.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Inventories;

public class GetInventoryRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }
    [JsonProperty("codSubunitate")]
    public int CodSubunitate { get; set; }
    /// <summary>
    /// The property Cod is written under the JSON key id, not cod. It stays null unless it is set.
    /// </summary>
    [JsonProperty("id")]
    public int? Cod { get; set; }
}
