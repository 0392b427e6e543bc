/*
 * Describes one client invoice as a data contract. IsImported is computed from InvoiceNumberWM and
 * has no DataMember attribute, so it is not serialized and the receiver works it out again.
 * InvoiceTotal is nullable, so a missing total stays distinct from zero.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.ClientInvoice
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Runtime.Serialization;
    using global::System.Text;

    [DataContract]
    public class ClientInvoiceContract
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string ExternalId { get; set; }

        [DataMember]
        public DateTime InvoiceDate { get; set; }

        [DataMember]
        public string InvoiceNumber { get; set; }

        [DataMember]
        public string ClientName { get; set; }

        [DataMember]
        public string ExportFileName { get; set; }

        [DataMember]
        public string InvoiceNumberWM { get; set; }

        /// <summary>
        /// Uses IsNullOrEmpty, so a whitespace-only InvoiceNumberWM such as " " counts as imported
        /// here. Cashing.InvoiceImported would count the same value as not imported.
        /// </summary>
        public bool IsImported => !string.IsNullOrEmpty(this.InvoiceNumberWM);

        [DataMember]
        public DateTime Record_InsertDateTime { get; set; }

        [DataMember]
        public string InsertUser { get; set; }

        [DataMember]
        public string OperationType { get; set; }

        /// <summary>
        /// Null means no total was supplied. Summing these values needs a choice for nulls, for
        /// example ?? 0.
        /// </summary>
        [DataMember]
        public decimal? InvoiceTotal { get; set; }

        [DataMember]
        public string Currency { get; set; }

        [DataMember]
        public decimal ExchangeRate { get; set; }

        [DataMember]
        public bool RecordWmeValid { get; set; }

        [DataMember]
        public bool Archived { get; set; }
    }
}
