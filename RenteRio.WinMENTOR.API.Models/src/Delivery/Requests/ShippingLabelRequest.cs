using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Delivery.Requests
{
    /// <summary>
    /// Asks for the next box label of the order line the scanned article barcode belongs to.
    /// Partial marks a box holding less than a full box quantity.
    /// </summary>
    [DataContract]
    public class ShippingLabelRequest
    {
        [DataMember]
        public string ArticleBarCode { get; set; }
        [DataMember]
        public bool Partial { get; set; }
    }
}
