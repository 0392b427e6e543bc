/*
 * JSON body pairing the mobile version string, sent as currentMobileVersion, with an integer OS
 * code sent as terminaOS.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Main
{
    internal class CheckVersionRequestWCF
    {
        [JsonProperty("currentMobileVersion")]
        public string AppVersion { get; set; }

        [JsonProperty("terminaOS")]
        public int TerminaOS { get; set; }
    }
}
