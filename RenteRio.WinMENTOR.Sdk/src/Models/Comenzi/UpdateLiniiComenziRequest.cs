/*
 * Data-contract request to change one order line's accepted quantity, with an optional delivery
 * term and price.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.Comenzi
{
    [DataContract]
    public class UpdateLiniiComenziRequest
    {
        [DataMember]
        public int CodComanda { get; set; }

        /// <summary>
        /// The -1 default applies only to objects built with 'new'. DataContractSerializer skips
        /// initializers, so a payload lacking this member yields 0.
        /// </summary>
        [DataMember]
        public int CodLinieComanda { get; set; } = -1;

        [DataMember]
        public string IDArticol { get; set; }

        [DataMember]
        public decimal CantAcceptat { get; set; }

        /// <summary>
        /// Nullable, so the term and the price can be left out of a request and arrive as null.
        /// </summary>
        [DataMember]
        public DateTime? TermenLivrare { get; set; }

        [DataMember]
        public decimal? Pret { get; set; }
    }
}
