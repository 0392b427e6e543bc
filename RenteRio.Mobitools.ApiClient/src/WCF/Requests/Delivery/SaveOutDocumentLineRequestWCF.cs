/*
 * Wraps a save out-document line request so Newtonsoft.Json serializes it under a single "request"
 * key.
 */
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Delivery
{
    internal class SaveOutDocumentLineRequestWCF
    {
        [JsonProperty("request")]
        public SaveOutDocumentLineRequest Request { get; set; }
    }
}
