/*
 * Sends codFirma with an array of UpdateLiniiComenziRequest items under "request", so several
 * lines travel in one body.
 */
using RenteRio.WinMENTOR.Sdk.Models.Comenzi;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Delivery
{
    internal class UpdateLiniiComenziRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("request")]
        public UpdateLiniiComenziRequest[] Request { get; set; }
    }
}
