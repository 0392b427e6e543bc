/*
 * Filter for listing internal order headers, built only from optional members: an order code,
 * document and delivery date ranges, free text, the Deschise flag and an array of
 * WMComandaInternaHeader.StatusEnum values. Unlike the FirmaRequest-based requests, it carries no
 * firm fields of its own.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Interne.Requests
{
    [DataContract]
    public class WMComenziInterneHeadersRequest
    {
        [DataMember]
        public int? Cod { get; set; }

        [DataMember]
        public DateTime? DataDocumentFrom { get; set; }

        [DataMember]
        public DateTime? DataDocumentTo { get; set; }

        [DataMember]
        public string FreeTextFilter { get; set; }

        [DataMember]
        public bool? Deschise { get; set; }

        [DataMember]
        public WMComandaInternaHeader.StatusEnum[] Statuses { get; set; }

        [DataMember]
        public DateTime? DataLivrareFrom { get; set; }

        [DataMember]
        public DateTime? DataLivrareTo { get; set; }
    }
}
