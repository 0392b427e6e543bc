/*
 * Carries three integer codes that Newtonsoft.Json writes as codFirma, cod and codSubunitate for
 * an order out-document lookup.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Delivery
{
    internal class GetOrderOutDocumentRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("cod")]
        public int Cod { get; set; }

        [JsonProperty("codSubunitate")]
        public int CodSubunitate { get; set; }
    }
}
