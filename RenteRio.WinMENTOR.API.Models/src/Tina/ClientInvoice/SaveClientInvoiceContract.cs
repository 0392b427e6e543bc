/*
 * A serializable client invoice record for a firm. It carries the series and number, the client,
 * an exported file as text, currency and exchange rate, and whether to issue or void.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Tina.ClientInvoice
{
    [DataContract]
    public class SaveClientInvoiceContract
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
        /// The number is a long here, while the cashing record uses int for its number and the
        /// supplier record uses a string.
        /// </summary>
        [DataMember]
        public long InvoiceNumber { get; set; }
        [DataMember]
        public string ClientName { get; set; }
        [DataMember]
        public string ExportFileName { get; set; }
        [DataMember]
        public string ExportFileBase64 { get; set; }
        [DataMember]
        public OperationTypeEnum OperationType { get; set; }
        [DataMember]
        public string Currency { get; set; }
        [DataMember]
        public decimal ExchangeRate { get; set; }

        /// <summary>
        /// Only two operations exist. Issue is 0, so it is the value when OperationType is never
        /// set.
        /// </summary>
        public enum OperationTypeEnum
        {
            Issue,
            Void
        }
    }
}
