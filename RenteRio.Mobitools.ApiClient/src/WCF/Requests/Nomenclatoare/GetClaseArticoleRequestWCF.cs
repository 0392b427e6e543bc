/*
 * Request body carrying just the company code under JSON key codFirma.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class GetClaseArticoleRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }
    }
}
