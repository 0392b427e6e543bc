/*
 * One line of an outgoing document: article keys and codes, ordered and actual quantity, unit,
 * list and final price, discount and SimbolGestiune. Quantities are doubles while prices are
 * decimals.
 */
using System;

namespace RenteRio.InventoryMobile.Core.Contracts.OutDocuments
{
    public class OutDocumentLineContract
    {
        public Guid Record_Guid { get; set; }
        public int ID { get; set; }
        public int IdArticleObject { get; set; }
        public int IdArticle { get; set; }
        public string InternalCode { get; set; }
        public string ExternalCode { get; set; }
        public string ArticleName { get; set; }
        public double QuantityOrdered { get; set; }
        public double Quantity { get; set; }
        public string MeasureUnit { get; set; }
        public decimal Price { get; set; }
        public decimal RegularPrice { get; set; }
        public string DiscountName { get; set; }
        public double Discount { get; set; }
        /// <summary>
        /// Nullable, so a line need not refer to an order line.
        /// </summary>
        public int? CodLinieComanda { get; set; }
        public string SimbolGestiune { get; set; }
    }
}
