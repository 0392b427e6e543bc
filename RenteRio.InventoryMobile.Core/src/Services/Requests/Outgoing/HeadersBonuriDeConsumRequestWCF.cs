/*
 * Internal wrapper that places a HeadersBonuriDeConsumRequest model under the key request.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Outgoing;

internal class HeadersBonuriDeConsumRequestWCF
{
    [JsonProperty("request")]
    public WinMENTOR.API.Models.Iesiri.Requests.HeadersBonuriDeConsumRequest Request { get; set; }
}
