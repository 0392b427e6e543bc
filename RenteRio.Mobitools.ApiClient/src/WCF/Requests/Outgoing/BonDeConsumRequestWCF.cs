/*
 * Envelope for BonDeConsum: the caller's BonDeConsumRequest is placed in Request and serialized
 * under "request".
 */
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Outgoing
{
    internal class BonDeConsumRequestWCF
    {
        #region Properties

        [JsonProperty("request")]
        public BonDeConsumRequest Request { get; set; }

        #endregion
    }
}
