/*
 * One invoice line for XML serialization. Each public property reads and writes its own private
 * backing field and holds no logic. With no element attributes, XmlSerializer uses the property
 * names as element names. Because the type is anonymous, it is written as an inline type inside
 * its parent element and not as a named schema type. Amounts are stored as given: no property
 * computes or checks another, so keeping TotalPriceNoTax, Tax and TotalPriceIncludingTax
 * consistent is the caller's job. Numeric elements missing from the XML leave their default of 0.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.EDI
{
    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public partial class MessageDocumentsInvoicLinesLine
    {

        /// <summary>
        /// A byte holds 0 to 255, so XML with a line number above 255 fails to deserialize.
        /// </summary>
        private byte lineNumberField;

        private string articleNameField;

        /// <summary>
        /// An unsigned integer accepts only non-negative whole numbers, and leading zeros are lost,
        /// so "000123" reads back as 123.
        /// </summary>
        private uint supplierItemCodeField;

        private decimal quantityReceptionField;

        private decimal quantityInvoiceField;

        private string unitOfMeasureField;

        private decimal packingUnitField;

        private decimal packUnitPriceField;

        private decimal unitPriceField;

        private string taxTypeField;

        private string taxReasonField;

        private decimal totalPriceNoTaxField;

        /// <summary>
        /// A byte takes only whole rates from 0 to 255: 19 fits, while 9.5 fails to deserialize.
        /// </summary>
        private byte taxRateField;

        private decimal taxField;

        private decimal totalPriceIncludingTaxField;

        private decimal discountNoVatField;

        /// <summary>
        /// Stored as a byte, so it accepts only whole values from 0 to 255.
        /// </summary>
        private byte returnablePackageField;

		public byte LineNumber
		{
			get
			{
				return this.lineNumberField;
			}
			set
			{
				this.lineNumberField = value;
			}
		}

		public string ArticleName
		{
			get
			{
				return this.articleNameField;
			}
			set
			{
				this.articleNameField = value;
			}
		}

		public uint SupplierItemCode
		{
			get
			{
				return this.supplierItemCodeField;
			}
			set
			{
				this.supplierItemCodeField = value;
			}
		}

		public decimal QuantityReception
		{
			get
			{
				return this.quantityReceptionField;
			}
			set
			{
				this.quantityReceptionField = value;
			}
		}

		public decimal QuantityInvoice
		{
			get
			{
				return this.quantityInvoiceField;
			}
			set
			{
				this.quantityInvoiceField = value;
			}
		}

		public string UnitOfMeasure
		{
			get
			{
				return this.unitOfMeasureField;
			}
			set
			{
				this.unitOfMeasureField = value;
			}
		}

		public decimal PackingUnit
		{
			get
			{
				return this.packingUnitField;
			}
			set
			{
				this.packingUnitField = value;
			}
		}

		public decimal PackUnitPrice
		{
			get
			{
				return this.packUnitPriceField;
			}
			set
			{
				this.packUnitPriceField = value;
			}
		}

		public decimal UnitPrice
		{
			get
			{
				return this.unitPriceField;
			}
			set
			{
				this.unitPriceField = value;
			}
		}

		public string TaxType
		{
			get
			{
				return this.taxTypeField;
			}
			set
			{
				this.taxTypeField = value;
			}
		}

		public string TaxReason
		{
			get
			{
				return this.taxReasonField;
			}
			set
			{
				this.taxReasonField = value;
			}
		}

		public decimal TotalPriceNoTax
		{
			get
			{
				return this.totalPriceNoTaxField;
			}
			set
			{
				this.totalPriceNoTaxField = value;
			}
		}

		public byte TaxRate
		{
			get
			{
				return this.taxRateField;
			}
			set
			{
				this.taxRateField = value;
			}
		}

		public decimal Tax
		{
			get
			{
				return this.taxField;
			}
			set
			{
				this.taxField = value;
			}
		}

		public decimal TotalPriceIncludingTax
		{
			get
			{
				return this.totalPriceIncludingTaxField;
			}
			set
			{
				this.totalPriceIncludingTaxField = value;
			}
		}

		public decimal DiscountNoVat
		{
			get
			{
				return this.discountNoVatField;
			}
			set
			{
				this.discountNoVatField = value;
			}
		}

		public byte ReturnablePackage
		{
			get
			{
				return this.returnablePackageField;
			}
			set
			{
				this.returnablePackageField = value;
			}
		}
	}
}
