/*
 * Internal wrapper that places a BonDeConsumRequest model under the key request.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Outgoing;

internal class BonDeConsumRequestWCF
{
    [JsonProperty("request")]
    public WinMENTOR.API.Models.Iesiri.Requests.BonDeConsumRequest Request { get; set; }
}
