/*
 * Wraps a NotaDePredareRequest as the single member of a JSON object for Newtonsoft.Json.
 */
using RenteRio.WinMENTOR.API.Models.Intrari.Requests;
using Newtonsoft.Json;

#nullable enable

namespace RenteRio.InventoryMobile.Core.Services.Requests.Incoming.Requests
{
    public class NotaDePredareRequestWCF
    {
        /// <summary>
        /// Mapped to the key "request"; stays null if incoming JSON lacks that key.
        /// </summary>
        [JsonProperty("request")]
        public NotaDePredareRequest? Request { get; set; }
    }
}
