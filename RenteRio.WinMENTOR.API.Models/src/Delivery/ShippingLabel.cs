/*
 * Holds one row of shipping-label data: order identity and date, customer and route, article
 * codes, quantities and box numbering. It has no serialization attributes, unlike the contract
 * types around it.
 */
#region using
using System;
#endregion

namespace RenteRio.WinMENTOR.API.Models.Delivery
{
    public class ShippingLabel
    {
        public int DeliveryOrderId { get; set; }
        public int DeliveryOrderLineId { get; set; }
        public DateTime DeliveryOrderDate { get; set; }
        public int DeliveryOrderNumber { get; set; }
        public string CustomerName { get; set; }
        public string CustomerRouteSymbol { get; set; }
        public string CustomerRouteName { get; set; }
        public int ArticleId { get; set; }
        public string ArticleName { get; set; }
        public string ArticleExternalCode { get; set; }
        public string ArticleInternalCode { get; set; }
        public decimal OrderedQuantity { get; set; }
        public decimal AcceptedQuantity { get; set; }
        public decimal BoxQuantity { get; set; }
        /// <summary>
        /// Nothing here ties BoxNumber to BoxesPerArticle or TotalBoxesInOrder, so any range
        /// between them must be kept by the code that fills the object.
        /// </summary>
        public int BoxNumber { get; set; }
        public int BoxesPerArticle { get; set; }
        public int TotalBoxesInOrder { get; set; }
    }
}
