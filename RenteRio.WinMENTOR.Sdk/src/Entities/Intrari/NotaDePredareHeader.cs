/*
 * Serializable NotaDePredare header with series, a long number, date, a double ValDoc,
 * Subunitatea, Obs, and the gestiune as name, symbol and code. It holds data only.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Intrari
{
    [DataContract]
    public class NotaDePredareHeader
    {
        [DataMember]
        public int Cod { get; set; }

        [DataMember]
        public string SeriaDoc { get; set; }

        [DataMember]
        public long NrDoc { get; set; }

        [DataMember]
        public DateTime DataDoc { get; set; }

        /// <summary>
        /// ValDoc is a double, while the item amounts are nullable decimals.
        /// </summary>
        [DataMember]
        public double ValDoc { get; set; }

        [DataMember]
        public int Subunitatea { get; set; }

        [DataMember]
        public string Obs { get; set; }

        [DataMember]
        public string Gestiune { get; set; }

        [DataMember]
        public string SimbolGestiune { get; set; }

        [DataMember]
        public int CodGestiune { get; set; }
    }
}
