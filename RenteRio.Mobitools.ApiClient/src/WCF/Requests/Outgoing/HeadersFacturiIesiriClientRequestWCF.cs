/*
 * Envelope for HeadersFacturiIesiriClient: the caller's HeadersFacturiIesiriClientRequest is
 * placed in Request and serialized under "request".
 */
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Outgoing
{
    internal class HeadersFacturiIesiriClientRequestWCF
    {
        #region Properties

        [JsonProperty("request")]
        public HeadersFacturiIesiriClientRequest Request { get; set; }

        #endregion
    }
}
