/*
 * Wraps a LocalitatiRequest model under the JSON key request.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class LocalitatiRequestWCF
{
    [JsonProperty("request")]
	public WinMENTOR.API.Models.Firma.Requests.LocalitatiRequest Request { get; set; }
}
