/*
 * Serializable month record where An and Luna identify the month and Director is the display text.
 * The computed members derive a comparable number, the first and last days, and a current-month
 * check from An and Luna.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma
{
    [DataContract]
    public class WMLuna
    {
        [DataMember]
        public string Director { get; set; }
        
        [DataMember]
        public int An { get; set; }
        
        [DataMember]
        public int Luna { get; set; }

        public WMLuna(int an, int luna, string director)
        {
            An = an;
            Luna = luna;
            Director = director;
        }

        public WMLuna()
        {
        }

        public override string ToString()
        {
            return Director;
        }

        /// <summary>
        /// Packs year and month into one comparable integer. For example, An 12 and Luna 4 give
        /// 1204.
        /// </summary>
        public int AsNumber => An * 100 + Luna;

        /// <summary>
        /// DateTime throws ArgumentOutOfRangeException unless Luna is 1 to 12, so an instance from
        /// the parameterless constructor throws here until set.
        /// </summary>
        public DateTime Data => new DateTime(An, Luna, 1);
        public DateTime LastData => new DateTime(An, Luna, DateTime.DaysInMonth(An, Luna));
        public bool IsCurrentMonth => An == DateTime.Now.Year ? Luna == DateTime.Now.Month : false;
    }
}
