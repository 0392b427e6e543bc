/*
 * Carries a single setting name under the JSON key "settingName".
 */
namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Main
{
    using Newtonsoft.Json;
    internal class SettingRequestWCF
    {
        [JsonProperty("settingName")]
        public string SettingName { get; set; }
    }
}
