/*
 * Flattens one internal-order line and its order header into a single row. The header fields are
 * inherited from WMComandaInternaHeader, and the line's article, quantities, units of measure,
 * prices, discount and default warehouse sit beside them. This lets a list of lines be bound or
 * filtered without joining each line to its order.
 */
using System;

namespace RenteRio.WinMENTOR.Sdk.Entities.Comenzi
{
    /// <summary>
    /// One internal-order line together with its order's header. Cod is the order's code and
    /// CodItem the line's.
    /// </summary>
    public class WMComandaInternaItemWithHeader : WMComandaInternaHeader
    {
        public int CodItem { get; set; }
        public int IdArticleObject { get; set; }
        public int IdArticle { get; set; }
        public string InternalCode { get; set; }
        public string ExternalCode { get; set; }
        public string ArticleName { get; set; }
        public decimal QuantityOrdered { get; set; }
        public decimal QuantityAccepted { get; set; }
        public decimal QuantityRemained { get; set; }
        public int CodUmPrincipala { get; set; }
        public string UmPrincipala { get; set; }
        public int CodUmSecundara { get; set; }
        public string UmSecundara { get; set; }
        public decimal ParitateUmSecundara { get; set; }
        public DateTime DeliveryTime { get; set; }
        public decimal Price { get; set; }
        public decimal RegularPrice { get; set; }
        public string DiscountName { get; set; }
        public decimal Discount { get; set; }
        /// <summary>
        /// These repeat the default-warehouse and account fields of WMComandaInternaItem, because
        /// this class derives from the header and not from the item.
        /// </summary>
        public int CodGestiuneImplicita { get; set; }
        public string SimbolGestiuneImplicita { get; set; }
        public int CodContImplicit { get; set; }
        public string DataExtensionsItem { get; set; }
    }
}
