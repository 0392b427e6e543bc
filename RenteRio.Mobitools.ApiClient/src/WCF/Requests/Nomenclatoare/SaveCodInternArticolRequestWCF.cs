/*
 * Carries both the new and the old internal code for one article and company, so the existing
 * value being replaced is identified.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class SaveCodInternArticolRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("cod")]
        public int Cod { get; set; }

        [JsonProperty("newCodIntern")]
        public string NewCodIntern { get; set; }

        [JsonProperty("oldCodIntern")]
        public string OldCodIntern { get; set; }
    }
}
