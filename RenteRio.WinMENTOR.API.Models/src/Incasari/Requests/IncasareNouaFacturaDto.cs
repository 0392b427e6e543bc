using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Incasari.Requests
{
    /// <summary>
    /// One invoice settled by a collection and what is left to pay on it; a negative rest is
    /// money paid back to the client.
    /// </summary>
    [DataContract]
    public class IncasareNouaFacturaDto
    {
        public enum TipOperatiuneEnum
        {
            Incasare = 0,
            Plata = 1
        }

        [DataMember]
        public int CodFactura { get; set; }
        [DataMember]
        public DateTime DataFactura { get; set; }
        [DataMember]
        public string SerieFactura { get; set; }
        [DataMember]
        public int NumarFactura { get; set; }
        [DataMember]
        public decimal Rest { get; set; }
        [DataMember]
        public TipOperatiuneEnum TipOperatiune { get; set; }
    }
}
