/*
 * Wraps an export out-document request so Newtonsoft.Json serializes it under a single "request"
 * key.
 */
using RenteRio.WinMENTOR.API.Models.Delivery.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Delivery
{
    internal class ExportOutDocumentRequestWCF
    {
        [JsonProperty("request")]
        public ExportOutDocumentRequest Request { get; set; }
    }
}
