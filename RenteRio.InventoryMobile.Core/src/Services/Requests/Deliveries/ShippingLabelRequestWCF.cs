/*
 * Internal body that sends two integer codes, codFirma and codSubunitate, alongside a
 * ShippingLabelRequest model nested under the key request.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Deliveries;

internal class ShippingLabelRequestWCF
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }

    [JsonProperty("codSubunitate")]
    public int CodSubunitate { get; set; }

    [JsonProperty("request")]
    public WinMENTOR.API.Models.Delivery.Requests.ShippingLabelRequest Request { get; set; }
}
