/*
 * Nests a LocalitatiRequest from the Firma models under the JSON key "request".
 */
using RenteRio.WinMENTOR.API.Models.Firma.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class LocalitatiRequestWCF
    {
        [JsonProperty("request")]
        public LocalitatiRequest Request { get; set; }
    }
}
