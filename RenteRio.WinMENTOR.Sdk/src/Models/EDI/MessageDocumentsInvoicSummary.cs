/*
 * Invoice totals block for XML serialization. It holds the line count and the untaxed, tax and
 * taxed totals in plain backing fields. Nothing here sums the lines or checks the totals against
 * each other, so callers must fill these values to match the invoice's lines.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.EDI
{
    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true)]
    public partial class MessageDocumentsInvoicSummary {
        
        /// <summary>
        /// A byte count accepts at most 255 lines. Deserializing a larger count fails.
        /// </summary>
        private byte linesField;
        
        private decimal totalPriceNoTaxField;
        
        private decimal totalTaxField;
        
        private decimal totalIncludingTaxField;

        public byte Lines {
            get {
                return this.linesField;
            }
            set {
                this.linesField = value;
            }
        }

        public decimal TotalPriceNoTax {
            get {
                return this.totalPriceNoTaxField;
            }
            set {
                this.totalPriceNoTaxField = value;
            }
        }

        public decimal TotalTax {
            get {
                return this.totalTaxField;
            }
            set {
                this.totalTaxField = value;
            }
        }

        public decimal TotalIncludingTax {
            get {
                return this.totalIncludingTaxField;
            }
            set {
                this.totalIncludingTaxField = value;
            }
        }
    }
}
