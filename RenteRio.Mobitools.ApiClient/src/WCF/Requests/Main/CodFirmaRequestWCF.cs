/*
 * Request body holding only an integer company code, sent as codFirma.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Main
{
    internal class CodFirmaRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }
    }
}
