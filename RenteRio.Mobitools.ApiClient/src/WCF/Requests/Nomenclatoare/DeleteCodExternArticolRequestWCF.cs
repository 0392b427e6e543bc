/*
 * Names one external code to delete by company, a non-nullable article code and the code string
 * itself.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class DeleteCodExternArticolRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("cod")]
        public int Cod { get; set; }

        [JsonProperty("codExtern")]
        public string CodExtern { get; set; }
    }
}
