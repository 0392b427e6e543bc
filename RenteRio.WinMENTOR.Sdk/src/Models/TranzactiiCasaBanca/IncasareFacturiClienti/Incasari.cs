/*
 * One client receipt as read back: client, cash or bank kind, receipt document, amount, currency
 * and rate. Its split across invoices is in DistribuireValoare, which stays null until assigned.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.TranzactiiCasaBanca.IncasareFacturiClienti
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    public class Incasari
    {
        /// <summary>
        /// Where EnumMember is honoured, Casa is written as "Casa" and Banca as "Banca curente".
        /// </summary>
        public enum TipTranzactiEnum
        {
            [EnumMember(Value = "Casa")]
            Casa,
            [EnumMember(Value = "Banca curente")]
            Banca
        }

        public string IDClient { get; set; }

        public string NumeClient { get; set; }

        public TipTranzactiEnum TipTranzactie { get; set; }

        public string DocIncasare { get; set; }

        public DateTime DataIncasare { get; set; }

        public string SerieDocIncasare { get; set; }

        public int NrDocIncasare { get; set; }

        public decimal ValoareIncasare { get; set; }

        public string Moneda { get; set; }

        public decimal Curs { get; set; }

        public int CodTrezor1 { get; set; }

        public List<DistribuireValoare> DistribuireValoare { get; set; }
    }
}
