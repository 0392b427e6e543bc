/*
 * Wraps an AddNoteDepredareRequest as the single member of a JSON object for Newtonsoft.Json.
 */
using RenteRio.WinMENTOR.API.Models.Intrari.Requests;
using Newtonsoft.Json;

#nullable enable

namespace RenteRio.InventoryMobile.Core.Services.Requests.Incoming.Requests
{
    public class AddNoteDepredareRequestWCF
    {
        /// <summary>
        /// Serialized and read under the key "request", not the property name; null when absent.
        /// </summary>
        [JsonProperty("request")]
        public AddNoteDepredareRequest? Request { get; set; }
    }
}
