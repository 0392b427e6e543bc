/*
 * Serializable line record with article, unit, quantity, price, value and TVA. Unlike
 * BonDeConsumItem, every member is non-nullable, so missing numbers read as zero.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Iesiri
{
    [DataContract]
    public class WMIesireLinie
    {
        [DataMember]
        public int CodParinte { get; set; }
        [DataMember]
        public int Index { get; set; }
        [DataMember]
        public int CodArticol { get; set; }
        [DataMember]
        public string Articol { get; set; }
        [DataMember]
        public int CodUM { get; set; }
        [DataMember]
        public string UM { get; set; }
        [DataMember]
        public decimal Cantitate { get; set; }
        [DataMember]
        public decimal Pret { get; set; }
        /// <summary>
        /// Valoare and TVA are stored as given; nothing here computes them from Cantitate and Pret.
        /// </summary>
        [DataMember]
        public decimal Valoare { get; set; }
        [DataMember]
        public decimal TVA { get; set; }
    }
}
