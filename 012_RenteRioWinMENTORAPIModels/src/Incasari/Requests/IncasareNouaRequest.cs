using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Incasari.Requests
{
    /// <summary>
    /// The invoice is identified through several fields, and DataFactura is optional.
    /// </summary>
    [DataContract]
    public class IncasareNouaRequest
    {
        [DataMember]
        public DateTime? DataFactura { get; set; }

        [DataMember]
        public int CodFactura { get; set; }

        [DataMember]
        public string SerieFactura { get; set; }

        [DataMember]
        public int NumarFactura { get; set; }

        [DataMember]
        public string CodInternPartener { get; set; }

        [DataMember]
        public string CodExternPartener { get; set; }

        [DataMember]
        public string CodFiscal { get; set; }

        [DataMember]
        public DateTime DataIncasare { get; set; }

        /// <summary>
        /// The collected amount is a decimal, so it is exact in base 10.
        /// </summary>
        [DataMember]
        public decimal ValoareaIncasata { get; set; }
    }
}
