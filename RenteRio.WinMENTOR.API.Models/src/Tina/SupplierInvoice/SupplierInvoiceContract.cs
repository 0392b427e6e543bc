/*
 * Describes one supplier invoice as a data contract. Import status is a stored boolean that
 * travels with the record, while ClientInvoiceContract derives it from InvoiceNumberWM.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.SupplierInvoice
{
    using global::System;
    using global::System.Runtime.Serialization;

    [DataContract]
    public class SupplierInvoiceContract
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

        /// <summary>
        /// Set by whoever builds the record. It is not computed from any other field.
        /// </summary>
        [DataMember]
        public bool Imported { get; set; }

        [DataMember]
        public DateTime Record_InsertDateTime { get; set; }

        [DataMember]
        public string InsertUser { get; set; }

        [DataMember]
        public string OperationType { get; set; }
    }
}
