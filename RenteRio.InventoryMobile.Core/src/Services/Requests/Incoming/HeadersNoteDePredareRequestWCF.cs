/*
 * Wraps a HeadersNoteDePredareRequest model under the single JSON key request.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Incoming;

public class HeadersNoteDePredareRequestWCF
{
    [JsonProperty("request")]
    public WinMENTOR.API.Models.Intrari.Requests.HeadersNoteDePredareRequest Request { get; set; }
}
