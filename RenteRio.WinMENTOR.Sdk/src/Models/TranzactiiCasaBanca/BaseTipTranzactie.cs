/*
 * Base of the cash, bank and advance-settlement documents held in InfoPachetTranzactiiCasaBanca.
 * It fixes the source text, date, agent and optional cumulative document, and owns the Tranzactii
 * list. Sursa is derived once from TipSursa; subclasses add their own identifying field. One
 * constructor leaves Tranzactii empty for callers to fill, and the other adds one client
 * transaction settling one invoice.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.TranzactiiCasaBanca
{
    using System;
    using System.Collections.Generic;

    public abstract class BaseTipTranzactie
    {
        public enum TipSursa
        {
            Casa,
            Banca,
            AvansDecontare
        }

        /// <summary>
        /// Casa gives "Casa", Banca gives "BANCA" and AvansDecontare gives "AVANS DECONTARE"; an
        /// out-of-range value gives an empty string.
        /// </summary>
        private string GetTipSursa(TipSursa tipSursa)
        {
            switch (tipSursa)
            {
                case TipSursa.Casa:
                    return "Casa";
                case TipSursa.Banca:
                    return "BANCA";
                case TipSursa.AvansDecontare:
                    return "AVANS DECONTARE";
                default:
                    return "";
            }
        }

        public string Sursa { get; }
        public DateTime Data { get; protected set; }
        public string Agent { get; protected set; }
        public string DocumentCumulativ { get; }
        public List<Tranzactie> Tranzactii { get; } = new List<Tranzactie>();

        public BaseTipTranzactie(TipSursa tipSursa, DateTime data, string agent, string documentCumulativ = null)
        {
            this.Sursa = GetTipSursa(tipSursa);
            this.Data = data;
            this.Agent = agent;
            this.DocumentCumulativ = documentCumulativ;
        }

        /// <summary>
        /// Adds one Client Tranzactie whose whole valoare goes to a single Factura. That
        /// transaction is dated dataFactura rather than data, and termenFactura becomes the invoice
        /// term.
        /// </summary>
        public BaseTipTranzactie(TipSursa tipSursa, DateTime data, string agent, Tranzactie.TranzactieType tranzactieType, DateTime dataFactura, DateTime termenFactura, string tipDoc, string serieDoc, string nrDoc, string idPartener, string serieFactura, string numarFactura, decimal valoare, string obs = "", decimal curs = 1, string documentCumulativ = null)
        {
            Sursa = GetTipSursa(tipSursa);
            Data = data;
            Agent = agent;
            DocumentCumulativ = documentCumulativ;

            Tranzactii.Add(new Tranzactie(tranzactieType, Tranzactie.ObiectTranzactieType.Client, dataFactura, tipDoc, serieDoc, nrDoc,
                idPartener, new Tranzactie.BaseDistribuireValoare[] { new Tranzactie.Factura(serieFactura, numarFactura, valoare, termenFactura) }, curs, obs));
        }
    }
}
