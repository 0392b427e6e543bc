/*
 * Models one order line with ordered and accepted quantities, prices, VAT and discount. It also
 * builds caption strings from these for display. BackgroundColor gives printed lines a light
 * blue-violet tint and leaves the others white.
 */
using RenteRio.XamarinForms;
using System;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.Core.Contracts.Orders
{
    public class OrderItem : BaseSwipeModel
    {
        public int Id { get; set; }
        public int IdArticleObject { get; set; }
        public int IdArticle { get; set; }
        public string InternalCode { get; set; }
        public string ExternalCode { get; set; }
        public string ArticleName { get; set; }
        public decimal QuantityOrdered { get; set; }
        public decimal QuantityAccepted { get; set; }
        public decimal Price { get; set; }
        public decimal Vat { get; set; }
        public decimal PriceWithoutVat { get; set; }
        public decimal RegularPrice { get; set; }
        public decimal Discount { get; set; }
        public string DiscountName { get; set; }
        public bool Printed { get; set; }
        public int CodUM { get; set; }
        public string UM { get; set; }
        public bool DoPrint { get; set; }
        public DateTime? DeliveryTime { get; set; }

        /// <summary>
        /// The discount name in parentheses appears only when Discount is above 0. Discount prints
        /// unformatted, so 10 shows as "10 %".
        /// </summary>
        public string Info { get => $"Preț de lista: {RegularPrice.ToString("0.00")}  | Discount: {Discount} % {(Discount > 0 ? "(" + DiscountName + ")" : "")}"; }
        /// <summary>
        /// Quantity and price are shown with two decimals, but the product after "Total:" uses
        /// default decimal formatting and is not rounded.
        /// </summary>
        public string Total { get => $"Cantitate {QuantityOrdered.ToString("0.00")} {UM} X {Price.ToString("0.00")} Total: {(QuantityOrdered * Price)}"; }
        /// <summary>
        /// Same layout as Total, using the accepted quantity instead of the ordered one.
        /// </summary>
        public string TotalAccepted { get => $"Cantitate {QuantityAccepted.ToString("0.00")} {UM} X {Price.ToString("0.00")} Total: {(QuantityAccepted * Price)}"; }

        public Color BackgroundColor { 
            get 
            {
                if (Printed)
                {
                    return Color.FromHex("#ccccff");
                }
                return Color.White;
            }
        }
    }
}
