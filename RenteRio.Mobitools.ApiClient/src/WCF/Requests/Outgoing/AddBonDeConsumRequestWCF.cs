/*
 * Envelope for AddBonDeConsum: the caller's AddBonDeConsumRequest is placed in Request and
 * serialized under "request".
 */
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Outgoing
{
    internal class AddBonDeConsumRequestWCF
    {
        #region Properties

        [JsonProperty("request")]
        public AddBonDeConsumRequest Request { get; set; }

        #endregion
    }
}
