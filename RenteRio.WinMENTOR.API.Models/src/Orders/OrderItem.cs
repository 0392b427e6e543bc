/*
 * One line of an order, with article identifiers and codes, ordered and accepted quantities,
 * prices and discount, unit of measure, print flags and an optional delivery time.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Orders
{
    [DataContract]
    public class OrderItem
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int IdArticleObject { get; set; }

        [DataMember]
        public int IdArticle { get; set; }

        [DataMember]
        public string InternalCode { get; set; }

        [DataMember]
        public string ExternalCode { get; set; }

        [DataMember]
        public string ArticleName { get; set; }

        /// <summary>
        /// Quantities are double while prices are decimal, so a line value needs an explicit cast.
        /// For example, (decimal)QuantityOrdered * Price with 2.5 and 4.00 gives 10.00.
        /// </summary>
        [DataMember]
        public double QuantityOrdered { get; set; }

        [DataMember]
        public double QuantityAccepted { get; set; }

        [DataMember]
        public decimal Price { get; set; }

        [DataMember]
        public decimal Vat { get; set; }

        [DataMember]
        public decimal PriceWithoutVat { get; set; }

        [DataMember]
        public decimal RegularPrice { get; set; }

        [DataMember]
        public decimal Discount { get; set; }

        [DataMember]
        public string DiscountName { get; set; }

        [DataMember]
        public bool Printed { get; set; }

        [DataMember]
        public int CodUM { get; set; }

        [DataMember]
        public string UM { get; set; }

        [DataMember]
        public bool DoPrint { get; set; }

        /// <summary>
        /// Null when no delivery time is set.
        /// </summary>
        [DataMember]
        public DateTime? DeliveryTime { get; set; }
    }
}
