/*
 * Sent to IDeliveryService.GetOrdersHeaders, this filter carries ranges by document date and by
 * delivery date, a free-text filter, lists of order statuses and WMS stages, and partner-class and
 * agent codes.
 */
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Delivery.Requests
{
    /// <summary>
    /// Filter for the sales-order headers. Every field is nullable or an array; null leaves it
    /// unset.
    /// </summary>
    [DataContract]
    public class WMComenziHeadersRequest
    {
        [DataMember]
        public int? Cod { get; set; }
        [DataMember]
        public DateTime? DataDocumentFrom { get; set; }
        [DataMember]
        public DateTime? DataDocumentTo { get; set; }
        [DataMember]
        public string FreeTextFilter { get; set; }
        /// <summary>
        /// DoarDispozitiiDeLivrare and Deschise are tri-state, so null, true and false are three
        /// distinct values.
        /// </summary>
        [DataMember]
        public bool? DoarDispozitiiDeLivrare { get; set; }
        [DataMember]
        public bool? Deschise { get; set; }
        [DataMember]
        public WMComandaHeader.StatusEnum[] Statuses { get; set; }
        [DataMember]
        public DateTime? DataLivrareFrom { get; set; }
        [DataMember]
        public DateTime? DataLivrareTo { get; set; }
        [DataMember]
        public int? CodClasaPartener { get; set; }
        [DataMember]
        public int? CodAgent { get; set; }
        /// <summary>
        /// StatiuWMS holds StadiiWMSComenzi values, the same enum that
        /// IDeliveryService.UpdateStadiuComanda sets.
        /// </summary>
        [DataMember]
        public StadiiWMSComenzi[] StatiuWMS { get; set; }
    }
}
