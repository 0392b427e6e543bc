/*
 * Pairs the integers codFirma and codSubunitate with a WMComenziInterneHeadersRequest model.
 * Unlike the request-keyed wrappers, the model goes under the key filter.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Internal;

public class WMComenziInterneHeadersRequestWCF
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }

    [JsonProperty("codSubunitate")]
    public int CodSubunitate { get; set; }

    [JsonProperty("filter")]
    public WinMENTOR.API.Models.Interne.Requests.WMComenziInterneHeadersRequest Filter { get; set; }
}
