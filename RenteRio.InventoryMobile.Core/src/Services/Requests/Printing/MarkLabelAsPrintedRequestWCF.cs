/*
 * Internal wrapper that places a MarkLabelAsPrintedRequest model under the key request.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Printing;

internal class MarkLabelAsPrintedRequestWCF
{
    [JsonProperty("request")]
    public WinMENTOR.API.Models.Printing.Requests.MarkLabelAsPrintedRequest Request { get; set; }
}
