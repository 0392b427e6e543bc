/*
 * One per-tax-group row of an invoice's tax summary for XML serialization. It pairs a tax type,
 * reason and whole-number rate with that group's untaxed, tax and taxed totals. Each property only
 * reads and writes its backing field, so no total is derived from the rate or from the other
 * totals. Element names follow the property names, and numeric elements missing from the XML stay
 * 0.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.EDI
{
    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true)]
    public partial class MessageDocumentsInvoicTaxSummaryTaxLine {
        
        private string taxTypeField;
        
        private string taxReasonField;
        
        /// <summary>
        /// A byte allows only whole rates from 0 to 255, so a fractional rate fails to deserialize.
        /// </summary>
        private byte taxRateField;
        
        /// <summary>
        /// Stored as given for this tax group. The three totals are not summed or cross-checked
        /// against the invoice lines.
        /// </summary>
        private decimal totalPriceNoTaxField;
        
        private decimal totalTaxField;
        
        private decimal totalIncludingTaxField;

        public string TaxType {
            get {
                return this.taxTypeField;
            }
            set {
                this.taxTypeField = value;
            }
        }

        public string TaxReason {
            get {
                return this.taxReasonField;
            }
            set {
                this.taxReasonField = value;
            }
        }

        public byte TaxRate {
            get {
                return this.taxRateField;
            }
            set {
                this.taxRateField = value;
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
