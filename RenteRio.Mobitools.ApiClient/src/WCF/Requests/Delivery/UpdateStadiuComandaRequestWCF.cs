/*
 * Names a codFirma, a codComanda and the StadiiWMSComenzi value to set, each serialized under the
 * JSON key given in its attribute.
 */
using RenteRio.WinMENTOR.Sdk.Common;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Delivery
{
    internal class UpdateStadiuComandaRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("codComanda")]
        public int CodComanda { get; set; }

        [JsonProperty("stadiu")]
        public StadiiWMSComenzi Stadiu { get; set; }
    }
}
