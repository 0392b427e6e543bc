/*
 * Flattens a document line together with its header data, so each instance repeats its document's
 * date, number, client, notes and exit number and series beside that line's article, quantity,
 * price and discount. It also carries record bookkeeping: the device, operator, insert time, firm
 * and subunit keys and the virtual-delete flag.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri
{
    [DataContract]
    public class OutDocumentLineDetailedContract
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public DateTime Date { get; set; }
        [DataMember]
        public int Number { get; set; }
        /// <summary>
        /// Nullable, unlike FKDevice, FKFirma and FKSubunitate, so a line can have no client key.
        /// </summary>
        [DataMember]
        public int? FKClient { get; set; }
        [DataMember]
        public string ClientExternalCode { get; set; }
        [DataMember]
        public string ClientName { get; set; }
        [DataMember]
        public string FiscalCode { get; set; }
        [DataMember]
        public string Notes { get; set; }
        [DataMember]
        public string NumarIesire { get; set; }
        [DataMember]
        public string SerieIesire { get; set; }
        [DataMember]
        public Guid Record_Guid { get; set; }
        [DataMember]
        public int FKDevice { get; set; }
        [DataMember]
        public int IdArticleObject { get; set; }
        [DataMember]
        public int IdArticle { get; set; }
        [DataMember]
        public string InternalCode { get; set; }
        [DataMember]
        public string ExternalCode { get; set; }
        [DataMember]
        public string ArticleName { get; set; }
        [DataMember]
        public double Quantity { get; set; }
        [DataMember]
        public decimal Price { get; set; }
        [DataMember]
        public decimal RegularPrice { get; set; }
        [DataMember]
        public string DiscountName { get; set; }
        [DataMember]
        public double Discount { get; set; }
        [DataMember]
        public int? CodLinieComanda { get; set; }
        [DataMember]
        public string Operator { get; set; }
        [DataMember]
        public DateTime Record_InsertDateTime { get; set; }
        [DataMember]
        public int FKFirma { get; set; }
        [DataMember]
        public int FKSubunitate { get; set; }
        /// <summary>
        /// A flag only; nothing here filters out lines that have it set.
        /// </summary>
        [DataMember]
        public bool Record_VirtualDelete { get; set; }


        /// <summary>
        /// Leaves every member at its default, such as Date at DateTime.MinValue and strings at
        /// null.
        /// </summary>
        public OutDocumentLineDetailedContract() { 

        }
    }
}
