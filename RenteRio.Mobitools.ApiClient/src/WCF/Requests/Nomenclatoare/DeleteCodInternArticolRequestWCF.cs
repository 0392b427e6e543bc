/*
 * Names one internal code to delete by company, a non-nullable article code and the code string
 * itself.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class DeleteCodInternArticolRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("cod")]
        public int Cod { get; set; }

        [JsonProperty("codIntern")]
        public string CodIntern { get; set; }
    }
}
