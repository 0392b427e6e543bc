/*
 * Describes one cashing record as a data contract, together with the invoice it is tied to. Two
 * computed read-only properties, InvoiceImported and DescInvoice, have no DataMember attribute, so
 * the serializer skips them and the receiver computes them again from the serialized fields.
 * DescInvoice depends on InvoiceImported, which depends only on InvoiceNumberWM.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.Cashing
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Runtime.Serialization;
    using global::System.Text;

    [DataContract]
    public class Cashing
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string ExternalId { get; set; }

        [DataMember]
        public string ExternalIdInvoice { get; set; }

        [DataMember]
        public DateTime CashingDate { get; set; }

        [DataMember]
        public string CashingNumber { get; set; }

        [DataMember]
        public string ClientName { get; set; }

        [DataMember]
        public string ExportFileName { get; set; }

        [DataMember]
        public bool Imported { get; set; }

        [DataMember]
        public DateTime Record_InsertDateTime { get; set; }

        [DataMember]
        public string InsertUser { get; set; }

        [DataMember]
        public string InvoiceSeries { get; set; }

        [DataMember]
        public long InvoiceNumber { get; set; }

        /// <summary>
        /// Nullable, so a cashing record can arrive with no invoice date at all.
        /// </summary>
        [DataMember]
        public DateTime? InvoiceDate { get; set; }

        [DataMember]
        public string InvoiceNumberWM { get; set; }

        /// <summary>
        /// True only when InvoiceNumberWM holds at least one character that is not whitespace. A
        /// value of "  " therefore counts as not imported.
        /// </summary>
        public bool InvoiceImported => !string.IsNullOrWhiteSpace(InvoiceNumberWM);

        /// <summary>
        /// Builds display text with a leading space. For example, series "A", number 12,
        /// ExternalIdInvoice "X9" and a blank InvoiceNumberWM give " A 12 din &lt;date&gt; (Id
        /// Tina: X9) Numar WME:  - ". A null InvoiceDate formats as empty text.
        /// </summary>
        public string DescInvoice => " " + (!string.IsNullOrWhiteSpace(InvoiceNumber.ToString()) ?
            string.Format("{0} {1} din {2} (Id Tina: {3}) Numar WME: {4}", InvoiceSeries, InvoiceNumber, InvoiceDate, ExternalIdInvoice, InvoiceImported ? InvoiceNumberWM : " - ") : "");

        [DataMember]
        public string OperationType { get; set; }

        [DataMember]
        public string Currency { get; set; }

        [DataMember]
        public decimal ExchangeRate { get; set; }

        [DataMember]
        public decimal CashingTotal { get; set; }

        [DataMember]
        public bool RecordWmeValid { get; set; }
    }
}
