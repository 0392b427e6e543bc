/*
 * Header data contract for a transfer document; only DataMember properties are serialized.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.Interne.Transferuri
{
    [DataContract]
    public class TransferHeader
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
        /// ValDoc is a double, unlike the decimal amounts elsewhere, so values can carry binary
        /// rounding error.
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
