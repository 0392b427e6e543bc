/*
 * Envelope for InfoFacturiClienti: the caller's InfoFacturiClientiRequest is placed in Request and
 * serialized under the key "request".
 */
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Outgoing
{
    internal class InfoFacturiClientiRequestWCF
    {
        #region Properties

        [JsonProperty("request")]
        public InfoFacturiClientiRequest Request { get; set; }

        #endregion
    }
}
