/*
 * Wraps a HeadersFacturiIesiriClientRequest model under the single JSON key request.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Outgoing;

public class HeadersFacturiIesiriClientRequestWCF
{
    [JsonProperty("request")]
    public WinMENTOR.API.Models.Iesiri.Requests.HeadersFacturiIesiriClientRequest Request { get; set; }
}
