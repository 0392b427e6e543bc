/*
 * Sends one description string under the JSON key description.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests;

public class RegisterDeviceRequest
{
    [JsonProperty("description")]
	public string Description { get; set; }
}
