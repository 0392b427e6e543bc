/*
 * Carries both the new and the old external code for one article and company, so the existing
 * value being replaced is identified.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class SaveCodExternArticolRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("cod")]
        public int Cod { get; set; }

        [JsonProperty("newCodExtern")]
        public string NewCodExtern { get; set; }

        [JsonProperty("oldCodExtern")]
        public string OldCodExtern { get; set; }
    }
}
