/*
 * Envelope for FacturaIesire: the caller's FacturaIesireRequest is placed in Request and
 * serialized under "request".
 */
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Outgoing
{
    internal class FacturaIesireRequestWCF
    {
        #region Properties

        [JsonProperty("request")]
        public FacturaIesireRequest Request { get; set; }

        #endregion
    }
}
