/*
 * A filter object for client invoice queries. Nullable members and null strings can be left unset,
 * and IntervalFacturare may be null.
 */
using System;

namespace RenteRio.WinMENTOR.Sdk.Models.Iesiri
{
    public class InfoFacturiClientiRequest
    {
        public string IDClient { get; set; }
        public int? NumarFactura { get; set; }
        public string SerieFactura { get; set; }
        public string SimbolClasa { get; set; }
        public string UserName { get; set; }
        public bool Avize { get; set; }
        public string NrInreg { get; set; }
        public int? StadiuWMS { get; set; }
        public DateTime? DataReferinta { get; set; }

        public IntervalFacturareContract IntervalFacturare { get; set; }

        /// <summary>
        /// A start and end date pair; the constructor stores both as given, without comparing them.
        /// </summary>
        public class IntervalFacturareContract
        {
            public DateTime DataInceput { get; set; }
            public DateTime DataSfarsit { get; set; }

            public IntervalFacturareContract(DateTime dataInceput, DateTime dataSfarsit)
            {
                this.DataInceput = dataInceput;
                this.DataSfarsit = dataSfarsit;
            }

            /// <summary>
            /// The parameterless constructor lets serializers and object initializers create the
            /// type.
            /// </summary>
            public IntervalFacturareContract()
            {

            }
        }
    }
}
