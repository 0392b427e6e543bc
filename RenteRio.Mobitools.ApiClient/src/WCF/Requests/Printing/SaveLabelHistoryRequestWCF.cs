/*
 * Envelope nesting the caller's SaveLabelHistoryRequest under the JSON key "request" for
 * SaveLabelHistory.
 */
using RenteRio.WinMENTOR.API.Models.Printing.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Printing
{
    internal class SaveLabelHistoryRequestWCF
    {
        [JsonProperty("request")]
        public SaveLabelHistoryRequest Request { get; set; }
    }
}
