/*
 * Barcode lookup body: a company code plus a barcode string, sent under the keys codFirma and
 * barcode.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class InfoCodBareArticolRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("barcode")]
        public string BarCode { get; set; }
    }
}
