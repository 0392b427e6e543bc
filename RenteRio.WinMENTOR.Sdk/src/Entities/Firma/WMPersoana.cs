/*
 * Serializable person record with identity, document, address, contact, Marca and flag fields.
 * ToString gives its display text from Nume and Prenume.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma
{
    [DataContract]
    public class WMPersoana
    {
        [DataMember]
        public int Cod { get; set; }
        
        [DataMember]
        public string CNP { get; set; }
        
        [DataMember]
        public string Nume { get; set; }

        [DataMember]
        public string Prenume { get; set; }

        [DataMember]
        public string BiSeria { get; set; }

        [DataMember]
        public string BINr { get; set; }

        [DataMember]
        public string Localitate { get; set; }

        [DataMember]
        public string Adresa { get; set; }

        /// <summary>
        /// A plain DateTime, not nullable, so an unset value stays DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DataNasteri { get; set; }

        [DataMember]
        public string TelefonS { get; set; }

        [DataMember]
        public string TelefonF { get; set; }

        [DataMember]
        public string Mentiuni { get; set; }

        [DataMember]
        public int Marca { get; set; }

        [DataMember]
        public bool Agent { get; set; }

        [DataMember]
        public bool Delegat { get; set; }

        /// <summary>
        /// Joins Nume and Prenume with one space. String concatenation treats a null part as empty,
        /// so two nulls give a single space.
        /// </summary>
        public override string ToString()
        {
            return Nume + " " + Prenume;
        }
    }
}
