/*
 * Carries CodFirma and the Avize flag, plus values that may each be left unset: three partner
 * codes, NumarFactura and SerieFactura, SimbolClasa, UserName, NrInreg, StadiuWMS, DataReferinta
 * and an optional IntervalFacturare. Only CodFirma and Avize are non-nullable value types, so they
 * always hold a value, 0 and false by default.
 */
#region using
using System;
using System.Runtime.Serialization;
#endregion

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Requests
{
    [DataContract]
    public class InfoFacturiClientiRequest
    {
        #region Properties
        [DataMember]
        public int CodFirma { get; set; }
        [DataMember]
        public string CodInternPartener { get; set; }
        [DataMember]
        public string CodExternPartener { get; set; }
        [DataMember]
        public string CodFiscalPartener { get; set; }
        [DataMember]
        public int? NumarFactura { get; set; }
        [DataMember]
        public string SerieFactura { get; set; }
        [DataMember]
        public string SimbolClasa { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public bool Avize { get; set; }
        [DataMember]
        public string NrInreg { get; set; }
        [DataMember]
        public int? StadiuWMS { get; set; }
        [DataMember]
        public DateTime? DataReferinta { get; set; }
        /// <summary>
        /// Null when no interval is sent; when present, it holds both a start and an end date,
        /// since neither of them is nullable.
        /// </summary>
        [DataMember]
        public IntervalFacturareContract IntervalFacturare { get; set; }
        #endregion

        [DataContract]
        public class IntervalFacturareContract
        {
            public IntervalFacturareContract(DateTime dataInceput, DateTime dataSfarsit)
            {
                DataInceput = dataInceput;
                DataSfarsit = dataSfarsit;
            }

            /// <summary>
            /// Lets the contract be created empty and filled property by property.
            /// </summary>
            public IntervalFacturareContract()
            { }

            [DataMember]
            public DateTime DataInceput { get; set; }
            [DataMember]
            public DateTime DataSfarsit { get; set; }
        }
    }
}
