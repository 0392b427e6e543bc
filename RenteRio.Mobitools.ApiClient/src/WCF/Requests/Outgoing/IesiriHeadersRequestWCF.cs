/*
 * Envelope for IesiriHeaders: the caller's IesiriHeadersRequest is placed in Request and
 * serialized under "request".
 */
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Outgoing
{
    internal class IesiriHeadersRequestWCF
    {
        #region Properties

        [JsonProperty("request")]
        public IesiriHeadersRequest Request { get; set; }

        #endregion
    }
}
