/*
 * Header of an outgoing document. It holds insert and update audit fields, company, subunit and
 * device keys, type and status, client data, optional order and issue links, a total and currency
 * data.
 */
using Newtonsoft.Json;
using System;

namespace RenteRio.InventoryMobile.Core.Contracts.OutDocuments
{
    public class OutDocumentHeaderContract
    {
        /// <summary>
        /// Only two states, and with Json.NET's default settings they travel as the integers 0 and
        /// 1.
        /// </summary>
        public enum DocumentOutStatus
        {
        	Pending 		= 0,
        	Closed			= 1
        }

        /// <summary>
        /// Unknown is 0, so a header whose type was never set reads as Unknown.
        /// </summary>
        public enum DocumentOutType
        {
            Unknown = 0,
            Bill = 1,
            FiscalRecipient = 2,
            DeliveryNote = 3
        }

        public int ID { get; set; }
        public DateTime Record_InsertDateTime { get; set; }
        public int Record_FKeyInsertUser { get; set; }
        public DateTime Record_LastUpdateDateTime { get; set; }
        public int Record_FKeyLastUpdateUser { get; set; }
        public int FKFirma { get; set; }
        public int FKSubunitate { get; set; }
        public int FKDevice { get; set; }
        public DocumentOutType DocumentType { get; set; }
        public DateTime Date { get; set; }
        public int Number { get; set; }
        public int? FKClient { get; set; }
        public string ClientExternalCode { get; set; }
        public string ClientName { get; set; }
        public string FiscalCode { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// These three keys are nullable, so a header can exist with no linked order or issue
        /// values.
        /// </summary>
        public int? CodComanda { get; set; }
        public int? CodIesire { get; set; }
        public int? NumarIesire { get; set; }
        public string SerieIesire { get; set; }
        public int? UserLock { get; set; }
        public DocumentOutStatus Status { get; set; }
        /// <summary>
        /// Nullable double, while the exchange rate below is decimal, so null here means no total
        /// was given.
        /// </summary>
        public double? Total { get; set; }
        public string UserID { get; set; }
        public int CodMoneda { get; set; }
        public string SimbolMoneda { get; set; }
        public decimal CursValutar { get; set; }
        public int CodSediuPartener { get; set; }
        public string SediuPartener { get; set; }

    }
}
