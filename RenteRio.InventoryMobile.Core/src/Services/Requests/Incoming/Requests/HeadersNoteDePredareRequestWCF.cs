/*
 * Wraps a HeadersNoteDePredareRequest as the single member of a JSON object for Newtonsoft.Json.
 */
using RenteRio.WinMENTOR.API.Models.Intrari.Requests;
using Newtonsoft.Json;

#nullable enable

namespace RenteRio.InventoryMobile.Core.Services.Requests.Incoming.Requests
{
    public class HeadersNoteDePredareRequestWCF
    {
        /// <summary>
        /// The JSON key is "request", matching the other wrappers, so payloads share one envelope
        /// shape.
        /// </summary>
        [JsonProperty("request")]
        public HeadersNoteDePredareRequest? Request { get; set; }
    }
}
