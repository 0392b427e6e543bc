/*
 * Pairs codFirma with a barcode string, which is sent under the all-lowercase key barcode.
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare
{
    public class InfoCodBareArticolRequest
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("barcode")]
        public string BarCode { get; set; }
    }
}
