/*
 * Internal wrapper that places a HeadersTransferuriRequest model under the key request.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Internal;

internal class HeadersTransferuriRequestWCF
{
    [JsonProperty("request")]
	public WinMENTOR.API.Models.Interne.Requests.HeadersTransferuriRequest Request { get; set; }
}
