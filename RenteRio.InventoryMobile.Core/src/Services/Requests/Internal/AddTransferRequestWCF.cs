/*
 * Internal wrapper that places an AddTransferRequest model under the key request.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Internal;

internal class AddTransferRequestWCF
{
    [JsonProperty("request")]
    public WinMENTOR.API.Models.Interne.Requests.AddTransferRequest Request { get; set; }
}
