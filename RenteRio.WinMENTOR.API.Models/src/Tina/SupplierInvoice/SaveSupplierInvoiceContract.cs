/*
 * A serializable supplier invoice record for a firm. It has the same document fields as the client
 * invoice but no currency or exchange rate, and its operation is confirm or unconfirm.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Tina.SupplierInvoice
{
    [DataContract]
    public class SaveSupplierInvoiceContract
    {
        [DataMember]
        public int FKFirma { get; set; }
        [DataMember]
        public string ExternalId { get; set; }
        [DataMember]
        public DateTime InvoiceDate { get; set; }
        [DataMember]
        public string InvoiceSeries { get; set; }
        /// <summary>
        /// The number is a string, so values that are not numeric pass through as they are.
        /// </summary>
        [DataMember]
        public string InvoiceNumber { get; set; }
        [DataMember]
        public string ClientName { get; set; }
        [DataMember]
        public string ExportFileName { get; set; }
        [DataMember]
        public string ExportFileBase64 { get; set; }
        [DataMember]
        public OperationTypeEnum OperationType { get; set; }

        /// <summary>
        /// Confirm is 0, so an unset OperationType means Confirm.
        /// </summary>
        public enum OperationTypeEnum
        {
            Confirm,
            Unconfirm
        }
    }
}
