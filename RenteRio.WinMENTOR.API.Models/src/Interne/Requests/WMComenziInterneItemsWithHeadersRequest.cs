/*
 * Data contract holding optional filters for internal order items with their headers; each member
 * is a nullable value or an array, so any criterion can be left unset.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Interne.Requests
{
    /// <summary>
    /// All fields are nullable.
    /// </summary>
    [DataContract]
    public class WMComenziInterneItemsWithHeadersRequest
    {
        [DataMember]
        public bool? Deschise { get; set; }

        /// <summary>
        /// An array, so several statuses can be given at once; null and an empty array stay
        /// distinct values.
        /// </summary>
        [DataMember]
        public WMComandaInternaHeader.StatusEnum[] Statuses { get; set; }

        [DataMember]
        public int? CodComanda { get; set; }

        [DataMember]
        public int? CodGestiune { get; set; }
        [DataMember]
        public RenteRio.WinMENTOR.Sdk.Common.TipDocComandaInterna? TipDocComandaInterna { get; set; }
    }
}
