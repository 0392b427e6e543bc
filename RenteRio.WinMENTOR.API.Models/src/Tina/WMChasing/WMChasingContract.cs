/*
 * Describes one cashing record as a data contract, keyed by a Guid and an int ID. It also carries
 * the related invoice and a CodTrezor1 code. Unlike Cashing, the invoice date here is not nullable
 * and the cashing number is numeric, so converting between the two types needs explicit handling.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.WMChasing
{
    using global::System;
    using global::System.Runtime.Serialization;

    [DataContract]
    public class WMChasingContract
    {
        [DataMember]
        public Guid Record_Guid { get; set; }

        [DataMember]
        public DateTime Record_InsertDateTime { get; set; }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public int FKFirma { get; set; }

        [DataMember]
        public string ExternalIdInvoice { get; set; }

        [DataMember]
        public string ExternalId { get; set; }

        [DataMember]
        public DateTime CashingDate { get; set; }

        [DataMember]
        public string CashingSeries { get; set; }

        /// <summary>
        /// An int, while Cashing.CashingNumber is a string. Copying from that type needs parsing,
        /// and any text that is not a number fails.
        /// </summary>
        [DataMember]
        public int CashingNumber { get; set; }

        [DataMember]
        public string ClientName { get; set; }

        [DataMember]
        public string OperationType { get; set; }

        [DataMember]
        public decimal CashingTotal { get; set; }

        [DataMember]
        public string Currency { get; set; }

        [DataMember]
        public decimal ExchangeRate { get; set; }

        [DataMember]
        public bool Exported { get; set; }

        /// <summary>
        /// Not nullable, so a record built from a Cashing with a null InvoiceDate needs a
        /// substitute value. An unset value serializes as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime InvoiceDate { get; set; }

        [DataMember]
        public string InvoiceSeries { get; set; }

        [DataMember]
        public long InvoiceNumber { get; set; }

        [DataMember]
        public long CodTrezor1 { get; set; }
    }
}
