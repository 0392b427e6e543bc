/*
 * A serializable cashing record for a firm. It holds the link to an invoice, the series and
 * number, the client, an exported file sent as text, currency details, totals, a validity flag and
 * the operation to apply.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Tina.Cashing
{
    [DataContract]
    public class CashingContract
    {
        [DataMember]
        public int FKFirma { get; set; }
        [DataMember]
        public string ExternalId { get; set; }
        [DataMember]
        public string ExternalIdInvoice { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset CashingDate is DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime CashingDate { get; set; }
        [DataMember]
        public string CashingSeries { get; set; }
        [DataMember]
        public int CashingNumber { get; set; }
        [DataMember]
        public string ClientName { get; set; }
        [DataMember]
        public string ExportFileName { get; set; }
        /// <summary>
        /// The file content travels as a Base64 string, and ExportFileName carries its name.
        /// </summary>
        [DataMember]
        public string ExportFileBase64 { get; set; }
        [DataMember]
        public OperationTypeEnum OperationType { get; set; }
        [DataMember]
        public string Currency { get; set; }
        [DataMember]
        public decimal ExchangeRate { get; set; }
        [DataMember]
        public decimal CashingTotal { get; set; }
        [DataMember]
        public bool RecordWmeValid { get; set; }

        /// <summary>
        /// Issue has value 0, so OperationType is Issue unless it is set to Void, Confirm or
        /// Unconfirm.
        /// </summary>
        public enum OperationTypeEnum
        {
            Issue,
            Void,
            Confirm,
            Unconfirm
        }
    }
}
