/*
 * Envelope nesting the caller's MarkLabelAsPrintedRequest under the JSON key "request" for
 * MarkLabelAsPrinted.
 */
using RenteRio.WinMENTOR.API.Models.Printing.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Printing
{
    internal class MarkLabelAsPrintedRequestWCF
    {
        [JsonProperty("request")]
        public MarkLabelAsPrintedRequest Request { get; set; }
    }
}
