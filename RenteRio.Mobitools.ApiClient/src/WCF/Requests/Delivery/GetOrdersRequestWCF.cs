using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Delivery
{
    /// <summary>
    /// Body for listing the order headers of one warehouse within a company and subunit.
    /// </summary>
    internal class GetOrdersRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("codSubunitate")]
        public int CodSubunitate { get; set; }

        [JsonProperty("codGestiune")]
        public int CodGestiune { get; set; }

        [JsonProperty("filter")]
        public WMComandaHeaderRequest Filter { get; set; }
    }
}
