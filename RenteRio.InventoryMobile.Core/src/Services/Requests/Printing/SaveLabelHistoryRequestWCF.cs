/*
 * Internal wrapper that places a SaveLabelHistoryRequest model under the key request.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Printing;

internal class SaveLabelHistoryRequestWCF
{
    [JsonProperty("request")]
    public WinMENTOR.API.Models.Printing.Requests.SaveLabelHistoryRequest Request { get; set; }
}
