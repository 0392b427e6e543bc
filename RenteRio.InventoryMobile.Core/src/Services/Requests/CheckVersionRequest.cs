/*
 * Request body with a version string and an integer OS value, serialized as "currentMobileVersion"
 * and "terminaOS".
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests
{
    public class CheckVersionRequest
    {
        [JsonProperty("currentMobileVersion")]
        public string AppVersion { get; set; }

        [JsonProperty("terminaOS")]
        public int TerminaOS { get; set; }
    }
}
