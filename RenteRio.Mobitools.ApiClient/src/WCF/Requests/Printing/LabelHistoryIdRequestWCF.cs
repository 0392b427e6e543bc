/*
 * Body with one integer id, shared by the LabelHistory and DeleteLabelHistory calls.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Printing
{
    internal class LabelHistoryIdRequestWCF
    {
        [JsonProperty("id")]
        public int Id { get; set; }
    }
}
