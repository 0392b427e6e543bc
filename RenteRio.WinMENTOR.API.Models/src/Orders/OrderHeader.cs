/*
 * Describes an order without its lines: identity, date, document number, user, client, notes,
 * status, total, pager data, and firm and subunit keys. Order inherits it to add items, and
 * OrderHeadersFilter and ProcessOrderResponse reuse its nested OrderStatus enum.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Orders
{
    [DataContract]
    public class OrderHeader
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public DateTime OrderDate { get; set; }
        
        [DataMember]
        public int NumberDoc { get; set; }

        [DataMember]
        public int IdUser { get; set; }

        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// This is nullable, so an order may carry no client id at all.
        /// </summary>
        [DataMember]
        public int? IdClient { get; set; }

        [DataMember]
        public string ClientName { get; set; }

        [DataMember]
        public string FiscalCode { get; set; }

        [DataMember]
        public string ClientExternalCode { get; set; }

        [DataMember]
        public string ClientInternalCode { get; set; }

        [DataMember]
        public string Notes { get; set; }

        [DataMember]
        public OrderStatus Status { get; set; }

        [DataMember]
        public double Total { get; set; }

        [DataMember]
        public int RecordsToSend { get; set; }

        [DataMember]
        public int? PagerNumber { get; set; }

        [DataMember]
        public bool PagerHandOver { get; set; }

        [DataMember]
        public int FKFirma { get; set; }

        [DataMember]
        public int FKSubunitate { get; set; }

        /// <summary>
        /// Members take the implicit values Pending 0, Processing 1 and Closed 2. Inserting a
        /// member before Closed would shift its number for anything that stores or sends the status
        /// numerically.
        /// </summary>
        public enum OrderStatus
        {
            Pending,
            Processing,
            Closed
        }
    }
}
