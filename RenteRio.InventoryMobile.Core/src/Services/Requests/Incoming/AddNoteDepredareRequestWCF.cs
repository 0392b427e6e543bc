/*
 * Wraps an AddNoteDepredareRequest model under the single JSON key request.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Incoming;

public class AddNoteDepredareRequestWCF
{
    [JsonProperty("request")]
    public WinMENTOR.API.Models.Intrari.Requests.AddNoteDepredareRequest Request { get; set; }
}
