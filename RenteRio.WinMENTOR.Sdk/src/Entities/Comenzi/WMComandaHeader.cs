/*
 * Flat data model of a document header: series, number and date, partner and partner-site details,
 * warehouse, currency and exchange rate, agent, closing flags, a Status from StatusEnum and a WMS
 * stage. ToString combines series, number, date and partner name into one line.
 */
using System;

namespace RenteRio.WinMENTOR.Sdk.Entities.Comenzi
{
    public class WMComandaHeader
    {
        /// <summary>
        /// Values run from 0 to 4, so a default instance reads as FaraFacturare.
        /// </summary>
        public enum StatusEnum
        {
            FaraFacturare = 0,
            Neconfirmata = 1,
            Nefacturata = 2,
            FacturataPartial = 3,
            FacturataIntegral = 4
        }

        public int Cod { get; set; }
        public int CodSubunitate { get; set; }
        public DateTime DataDocument { get; set; }
        public string SerieDocument { get; set; }
        public long NumarDocument { get; set; }
        public int CodPartener { get; set; }
        public int CodGestiune { get; set; }
        public string CodExternPartener { get; set; }
        public string CodInternPartener { get; set; }
        public string DenumirePartener { get; set; }
        public string CodFiscal { get; set; }
        public string Note { get; set; }
        public bool Inchisa { get; set; }
        /// <summary>
        /// Dacă este true atunci e marcată ca dispoziție de livrare și nu poate fi apelată de pe mobil.
        /// </summary>
        public bool DispozitieDeLivrare { get; set; }
        public int CodMoneda { get; set; }
        public string SimbolMoneda { get; set; }
        public decimal CursValutar { get; set; }
        public int CodSediuPartener { get; set; }
        public string SediuPartener { get; set; }
        public bool PretCuAmanunt { get; set; }
        public StatusEnum Status { get; set; }
        public int CodClasaPartener { get; set; }
        public string ClasaPartener { get; set; }
        public int CodAgent { get; set; }
        public string Agent { get; set; }
        /// <summary>
        /// Kept as a raw string; this class does not parse it.
        /// </summary>
        public string DataExtensions { get; set; }

        public Common.StadiiWMSComenzi StadiuWMS { get; set; }

        public override string ToString()
        {
            // The date is formatted with the current culture, so the text varies by device; series
            // "A", number 15 and partner "X" give "A 15 / <date> - X".
            return $"{SerieDocument} {NumarDocument} / {DataDocument} - {DenumirePartener}";
        }
    }
}
