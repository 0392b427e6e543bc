/*
 * Envelope nesting the caller's LabelsHistoryRequest under the JSON key "request" for
 * LabelsHistory.
 */
using RenteRio.WinMENTOR.API.Models.Printing.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Printing
{
    internal class LabelsHistoryRequestWCF
    {
        [JsonProperty("request")]
        public LabelsHistoryRequest Request { get; set; }
    }
}
