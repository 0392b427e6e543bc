/*
 * Holds the header of an outgoing document as a serializable data contract: audit fields, company,
 * subunit and device keys, type, date and number, client details, linked order and output
 * references, lock, status, total and currency. Its two nested enums give some type and status
 * values a second name that stands for the same stored number.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri
{
    /// <summary>
    /// DataContractSerializer writes only members marked [DataMember], and every property here
    /// carries it, so a new property needs the attribute too before it is sent.
    /// </summary>
    [DataContract]
    public class OutDocumentHeaderContract
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public DateTime Record_InsertDateTime { get; set; }

        [DataMember]
        public int Record_FKeyInsertUser { get; set; }

        [DataMember]
        public DateTime Record_LastUpdateDateTime { get; set; }

        [DataMember]
        public int Record_FKeyLastUpdateUser { get; set; }

        [DataMember]
        public int FKFirma { get; set; }

        [DataMember]
        public int FKSubunitate { get; set; }

        [DataMember]
        public int FKDevice { get; set; }

        /// <summary>
        /// A header built without setting this reads Unknown, since 0 is the enum default.
        /// </summary>
        [DataMember]
        public DocumentOutType DocumentType { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public int Number { get; set; }

        /// <summary>
        /// Nullable, so a header can carry no client key, while FKFirma and FKSubunitate always
        /// hold a number.
        /// </summary>
        [DataMember]
        public int? FKClient { get; set; }

        [DataMember]
        public string ClientExternalCode { get; set; }

        [DataMember]
        public string ClientInternalCode { get; set; }

        [DataMember]
        public string ClientName { get; set; }

        [DataMember]
        public string FiscalCode { get; set; }

        [DataMember]
        public string Notes { get; set; }

        [DataMember]
        public int? CodComanda { get; set; }

        [DataMember]
        public int? CodIesire { get; set; }

        [DataMember]
        public string NumarIesire { get; set; }

        [DataMember]
        public string SerieIesire { get; set; }

        [DataMember]
        public int? UserLock { get; set; }

        /// <summary>
        /// Left unset, this reads Pending, which is 0.
        /// </summary>
        [DataMember]
        public DocumentOutStatus Status { get; set; }

        [DataMember]
        public double? Total { get; set; }

        [DataMember]
        public string UserID { get; set; }

        [DataMember]
        public int CodMoneda { get; set; }

        [DataMember]
        public string SimbolMoneda { get; set; }

        [DataMember]
        public decimal CursValutar { get; set; }

        [DataMember]
        public int CodSediuPartener { get; set; }

        [DataMember]
        public string SediuPartener { get; set; }

        public enum DocumentOutType
        {
            Unknown = 0,
            Bill = 1,
            FiscalRecipient = 2,
            DeliveryNote = 3,
            // The names the callers use.
            Factura = Bill,
            BonFiscal = FiscalRecipient,
            Aviz = DeliveryNote
        }

        public enum DocumentOutStatus
        {
            Pending = 0,
            /// <summary>
            /// Exported shares the value 1 with Closed, so this field cannot tell a closed header
            /// from an exported one.
            /// </summary>
            Closed = 1,
            // Closed once exported to WinMENTOR.
            Exported = Closed
        }
    }
}
