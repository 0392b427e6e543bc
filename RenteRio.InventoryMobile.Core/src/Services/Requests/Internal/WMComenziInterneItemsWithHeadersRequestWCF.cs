/*
 * Pairs the integers codFirma and codSubunitate with a WMComenziInterneItemsWithHeadersRequest
 * model. The nested object is serialized under the key filter rather than request.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Internal;

public class WMComenziInterneItemsWithHeadersRequestWCF
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }

    [JsonProperty("codSubunitate")]
    public int CodSubunitate { get; set; }

    [JsonProperty("filter")]
    public WinMENTOR.API.Models.Interne.Requests.WMComenziInterneItemsWithHeadersRequest Filter { get; set; }
}
