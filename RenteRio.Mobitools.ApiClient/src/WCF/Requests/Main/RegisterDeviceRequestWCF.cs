/*
 * Carries only a device description, under the JSON key "description".
 */
namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Main
{
    using Newtonsoft.Json;
    internal class RegisterDeviceRequestWCF
    {
        [JsonProperty("description")]
        public string Description { get; set; }
    }
}
