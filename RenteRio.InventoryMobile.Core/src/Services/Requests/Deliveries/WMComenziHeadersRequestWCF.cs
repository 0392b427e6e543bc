/*
 * JSON payload for listing order headers: firm and subunit codes, plus a WMComenziHeadersRequest
 * written under "filter", which may be null.
 */
using RenteRio.WinMENTOR.API.Models.Delivery.Requests;
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests.Deliveries
{
    public class WMComenziHeadersRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("codSubunitate")]
        public int CodSubunitate { get; set; }

        [JsonProperty("filter")]
        public WMComenziHeadersRequest? Fiter { get; set; }
    }
}
