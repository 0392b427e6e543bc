/*
 * Flat data model of one line: article identifiers and names, ordered, accepted and remaining
 * quantities, primary and secondary units with their ratio, delivery time, prices and discount.
 */
using System;

namespace RenteRio.WinMENTOR.Sdk.Entities.Comenzi
{
    public class WMComandaItem
    {
        public int Cod { get; set; }
        public int IdArticleObject { get; set; }
        public int IdArticle { get; set; }
        public string InternalCode { get; set; }
        public string ExternalCode { get; set; }
        public string ArticleName { get; set; }
        public string ArticleNameClient { get; set; }
        public decimal QuantityOrdered { get; set; }
        /// <summary>
        /// Se completează doar dacă între timp s-a efectuat facturare parțială
        /// </summary>
        public decimal QuantityAccepted { get; set; }
        /// <summary>
        /// No code here links QuantityRemained to the other two quantities; each value is taken as
        /// sent.
        /// </summary>
        public decimal QuantityRemained { get; set; }
        public int CodUmPrincipala { get; set; }
        public string UmPrincipala { get; set; }
        public int CodUmSecundara { get; set; }
        /// <summary>
        /// ParitateUmSecundara is a plain decimal, and this class contains no unit conversion
        /// logic.
        /// </summary>
        public string UmSecundara { get; set; }
        public decimal ParitateUmSecundara { get; set; }
        public DateTime DeliveryTime { get; set; }
        public decimal Price { get; set; }
        public decimal RegularPrice { get; set; }
        public string DiscountName { get; set; }
        public decimal Discount { get; set; }
        public string DataExtensions { get; set; }
    }
}
