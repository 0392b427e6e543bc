/*
 * One payment due date of an incoming document: amount, due date, payment method and cost centre.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.Intrari
{
    [DataContract]
    public class Scadenta
    {
        [DataMember]
        public double Valoare { get; set; }
        [DataMember]
        public DateTime Termen { get; set; }
        [DataMember]
        public ModPlataIntrari ModPlata { get; set; }
        [DataMember]
        public string SimbolCentruCost { get; set; }

        public enum ModPlataIntrari
        {
            /// <summary>
            /// Members start at 1, so a ModPlata that is never set holds 0, which names no member;
            /// every value is explicit, so reordering keeps the numbers.
            /// </summary>
            Numerar = 1,
            OrdinPlata = 2,
            Cec = 3,
            BiletlaOrdin = 4,
            Compensare = 5,
            Majorari = 6,
            CEC_BO_Girat = 7,
            BO_Avalizat = 8
        }
    }
}
