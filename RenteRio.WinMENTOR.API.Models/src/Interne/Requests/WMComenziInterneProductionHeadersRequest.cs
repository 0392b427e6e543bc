/*
 * Same filter shape as WMComenziInterneHeadersRequest, applied to production order headers. The
 * state list is typed WMComandaInternaProductieHeader.StareEnum and named Stari instead of
 * Statuses. Every member is nullable or a reference, so each may be omitted.
 */
using System;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Interne.Requests
{
    [DataContract]
    public class WMComenziInterneProductionHeadersRequest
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
        public WMComandaInternaProductieHeader.StareEnum[] Stari { get; set; }

        [DataMember]
        public DateTime? DataLivrareFrom { get; set; }

        [DataMember]
        public DateTime? DataLivrareTo { get; set; }
    }
}
