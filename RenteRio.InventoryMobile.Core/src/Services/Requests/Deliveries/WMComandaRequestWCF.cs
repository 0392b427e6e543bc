/*
 * JSON payload that names a single order by firm code, order code and subunit code.
 * Newtonsoft.Json writes them under the lower-case names set by the attributes.
 */
using RenteRio.WinMENTOR.API.Models.Delivery.Requests;
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests.Deliveries
{
    public class WMComandaRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("cod")]
        public int Cod { get; set; }
        [JsonProperty("codSubunitate")]
        public int CodSubunitate { get; set; }
    }
}
