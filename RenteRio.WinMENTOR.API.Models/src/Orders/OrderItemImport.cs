/*
 * One imported item line, holding values in pairs such as UM and UMWM or Price and PriceWM, plus
 * quantity, discount and an alternative code.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Orders
{
    [DataContract]
    public class OrderItemImport
    {
        [DataMember]
        public string ProductIdentifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string UM { get; set; }

        [DataMember]
        public string UMWM { get; set; }

        /// <summary>
        /// Quantity is decimal here, whereas OrderItem keeps quantities as double, so moving values
        /// between them needs a conversion.
        /// </summary>
        [DataMember]
        public decimal Quantity { get; set; }

        [DataMember]
        public decimal Price { get; set; }

        [DataMember]
        public decimal PriceWM { get; set; }

        [DataMember]
        public decimal Discount { get; set; }

        [DataMember]
        public string AlternativeCode { get; set; }
    }
}
