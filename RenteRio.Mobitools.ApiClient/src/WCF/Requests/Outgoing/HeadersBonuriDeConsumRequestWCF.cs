/*
 * Envelope for BonuriDeConsumHeaders: the caller's HeadersBonuriDeConsumRequest is placed in
 * Request and serialized under "request".
 */
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Outgoing
{
    internal class HeadersBonuriDeConsumRequestWCF
    {
        #region Properties

        [JsonProperty("request")]
        public HeadersBonuriDeConsumRequest Request { get; set; }

        #endregion
    }
}
