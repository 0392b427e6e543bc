/*
 * Flattens an order header and one of its lines into a single row, putting the order date, number,
 * client and notes beside the article codes, quantities, prices, unit, operator and delivery time.
 * Unlike OrderItem it carries no ids, VAT or print flags, so a row holds no key that links it to a
 * stored line.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Orders
{
    [DataContract]
    public class OrderItemDetail
    {
        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public int Number { get; set; }

        [DataMember]
        public string ClientExternalCode { get; set; }

        [DataMember]
        public string ClientName { get; set; }

        [DataMember]
        public string FiscalCode { get; set; }

        [DataMember]
        public string Notes { get; set; }

        [DataMember]
        public string InternalCode { get; set; }

        [DataMember]
        public string ExternalCode { get; set; }

        [DataMember]
        public string ArticleName { get; set; }

        /// <summary>
        /// Quantities stay double and prices decimal, as in OrderItem.
        /// </summary>
        [DataMember]
        public double QuantityOrdered { get; set; }

        [DataMember]
        public double QuantityAccepted { get; set; }

        [DataMember]
        public decimal Price { get; set; }

        [DataMember]
        public string DiscountName { get; set; }

        [DataMember]
        public decimal RegularPrice { get; set; }

        [DataMember]
        public string UM { get; set; }

        [DataMember]
        public string Operator { get; set; }

        [DataMember]
        public DateTime? DeliveryTime { get; set; }
    }
}
