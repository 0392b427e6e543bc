/*
 * Lookup body of company code, a nullable article code and an external code string, so the article
 * can be left unspecified.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class CoduriExterneArticolRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("cod")]
        public int? Cod { get; set; }

        [JsonProperty("codExtern")]
        public string CodExtern { get; set; }
    }
}
