/*
 * Wraps a NotaDePredareRequest model under the single JSON key request.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Incoming;

public class NotaDePredareRequestWCF
{
    [JsonProperty("request")]
    public WinMENTOR.API.Models.Intrari.Requests.NotaDePredareRequest Request { get; set; }
}
