/*
 * Identifies a month by An, Luna and a Director string, which is also its text form. It derives
 * the month's first and last day, a sortable number and whether it is the current month.
 */
using RenteRio.Network.Models.WinMentor;
using System;

namespace RenteRio.InventoryMobile.Core.Contracts
{
    public class WMLuna
    {
        public string Director { get; set; }
        public int An { get; set; }
        public int Luna { get; set; }

        public override string ToString()
        {
            return Director;
        }

        /// <summary>
        /// An × 100 + Luna. Because Luna is at most 12, comparing these numbers orders months by
        /// calendar.
        /// </summary>
        public int AsNumber { get => An * 100 + Luna; }
        /// <summary>
        /// Both date properties throw ArgumentOutOfRangeException when Luna is outside 1 to 12.
        /// LastData picks 28, 29, 30 or 31 days as the month has.
        /// </summary>
        public DateTime Data { get => new DateTime(An, Luna, 1); }
        public DateTime LastData { get => new DateTime(An, Luna, DateTime.DaysInMonth(An, Luna)); }
        /// <summary>
        /// Compared against the device's local clock, so both year and month must match.
        /// </summary>
        public bool IsCurrentMonth
        {
            get
            {
                if (An == DateTime.Now.Year)
                {
                    return Luna == DateTime.Now.Month;
                }
                return false;
            }
        }
    }
}
