/*
 * Advance-settlement document: the base fixes Sursa to "AVANS DECONTARE", and this class adds the
 * currency text.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.TranzactiiCasaBanca
{
    using System;

    public class TipTranzactieAvansDecontare : BaseTipTranzactie
    {
        public string Moneda { get; }
        public TipTranzactieAvansDecontare(DateTime data, string agent, string moneda, string documentCumulativ = null) : base(TipSursa.AvansDecontare, data, agent, documentCumulativ)
        {
            Moneda = moneda;
        }
    }
}
