/*
 * Sends codFirma and codSubunitate together with a WMComenziHeadersRequest filter for fetching
 * order headers.
 */
using RenteRio.WinMENTOR.API.Models.Delivery.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Delivery
{
    internal class GetOrdersHeadersRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("codSubunitate")]
        public int CodSubunitate { get; set; }

        /// <summary>
        /// The JSON key comes from the attribute, so renaming Fiter leaves the wire key "filter"
        /// unchanged.
        /// </summary>
        [JsonProperty("filter")]
        public WMComenziHeadersRequest Fiter { get; set; }
    }
}
