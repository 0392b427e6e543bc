/*
 * Holds the header of an internal order, with a three-state status, and renders it for display as
 * series, number and date.
 */
using System;

namespace RenteRio.WinMENTOR.Sdk.Entities.Comenzi
{
    /// <summary>
    /// Header of an internal order between warehouses or subunits.
    /// </summary>
    public class WMComandaInternaHeader
    {
        public enum StatusEnum
        {
            Neconfirmata = 0,
            Confirmata = 1,
            Inchisa = 2
        }

        public int Cod { get; set; }
        public int CodGestiune { get; set; }
        public DateTime DataDocument { get; set; }
        public string SerieDocument { get; set; }
        public long NumarDocument { get; set; }
        public string Note { get; set; }
        public string SimbolMoneda { get; set; }
        public StatusEnum Status { get; set; }

        /// <summary>
        /// DataDocument uses DateTime's default formatting, so the text follows the current culture
        /// and includes the time. For example, series CI and number 125 give "CI 125 / " followed
        /// by that date and time.
        /// </summary>
        public override string ToString()
        {
            return $"{SerieDocument} {NumarDocument} / {DataDocument}";
        }
    }
}
