/*
 * Flat body that sends only two integer codes, under codFirma and codSubunitate.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Inventories;

public class GetInventoryHeadersRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }
    [JsonProperty("codSubunitate")]
    public int CodSubunitate { get; set; }
    
}
