/*
 * Company code plus two nullable flags, agent and delegat, so each flag can be null instead of
 * false.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class PersoaneRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("agent")]
        public bool? Agent { get; set; }

        [JsonProperty("delegat")]
        public bool? Delegat { get; set; }
    }
}
