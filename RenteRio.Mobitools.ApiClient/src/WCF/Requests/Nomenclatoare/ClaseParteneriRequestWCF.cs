/*
 * Request body carrying only the company code under the JSON key codFirma.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class ClaseParteneriRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }
    }
}
