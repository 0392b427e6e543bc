using System;
using System.Collections.Generic;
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
        public DateTime? DataIncasare { get; set; }

        /// <summary>
        /// The collected amount is a decimal, so it is exact in base 10.
        /// </summary>
        [DataMember]
        public decimal ValoareaIncasata { get; set; }

        /// <summary>
        /// How the money was paid: in cash or through the bank.
        /// </summary>
        public enum TipPlataEnum
        {
            Numerar = 0,
            LaBanca = 1
        }

        /// <summary>
        /// A collection spread over several invoices: the total paid, the way it was paid and the
        /// invoices it settles, in place of the single invoice above.
        /// </summary>
        [DataMember]
        public decimal TotalIncasat { get; set; }
        [DataMember]
        public TipPlataEnum TipPlata { get; set; }
        [DataMember]
        public List<IncasareNouaFacturaDto> Facturi { get; set; }
    }
}
