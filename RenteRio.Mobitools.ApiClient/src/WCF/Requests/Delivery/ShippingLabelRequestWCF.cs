/*
 * Pairs the codFirma and codSubunitate integers with a shipping-label request, each written under
 * the JSON key named in its attribute.
 */
using RenteRio.WinMENTOR.API.Models.Delivery.Requests;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Delivery
{
    internal class ShippingLabelRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("codSubunitate")]
        public int CodSubunitate { get; set; }

        [JsonProperty("request")]
        public ShippingLabelRequest Request { get; set; }
    }
}
