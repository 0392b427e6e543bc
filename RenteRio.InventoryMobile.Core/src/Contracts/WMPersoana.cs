/*
 * A person record keyed by Cod. Its text form is Nume and Prenume joined by one space, and a null
 * part leaves a stray space.
 */
using System;

namespace RenteRio.InventoryMobile.Core.Contracts
{
    public class WMPersoana
    {
        public int Cod { get; set; }
        public string CNP { get; set; }
        public string Nume { get; set; }
        public string Prenume { get; set; }
        public string BiSeria { get; set; }
        public string BINr { get; set; }
        public string Localitate { get; set; }
        public string Adresa { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime DataNasteri { get; set; }
        public string TelefonS { get; set; }
        public string TelefonF { get; set; }
        public string Mentiuni { get; set; }
        public int Marca { get; set; }

        public override string ToString()
        {
            return $"{Nume} {Prenume}";
        }
    }
}
