/*
 * Sends one setting name string under the key settingName.
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests
{
    public class SettingRequest
    {
        [JsonProperty("settingName")]
        public string SettingName { get; set; }
    }
}
