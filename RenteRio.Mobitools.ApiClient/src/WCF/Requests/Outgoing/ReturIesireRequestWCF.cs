/*
 * Envelope for ReturIesire: the caller's ReturIesireRequest is placed in Request and serialized
 * under "request".
 */
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Outgoing
{
    internal class ReturIesireRequestWCF
    {
        #region Properties

        [JsonProperty("request")]
        public ReturIesireRequest Request { get; set; }

        #endregion
    }
}
