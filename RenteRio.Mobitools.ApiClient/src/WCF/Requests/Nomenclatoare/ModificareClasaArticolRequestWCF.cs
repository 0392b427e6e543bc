/*
 * Three non-nullable integers: company, article and class codes. Any left unset is sent as 0
 * rather than null.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class ModificareClasaArticolRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("codArticol")]
        public int CodArticol { get; set; }

        [JsonProperty("codClasa")]
        public int CodClasa { get; set; }
    }
}
