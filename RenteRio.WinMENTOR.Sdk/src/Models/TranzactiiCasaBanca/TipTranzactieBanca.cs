/*
 * Bank document: the base sets Sursa to "BANCA", and this class adds the account number.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.TranzactiiCasaBanca
{
    using System;

    public class TipTranzactieBanca : BaseTipTranzactie
    {
        public string NumarCont { get; }

        public TipTranzactieBanca(DateTime data, string agent, string numarCont, string documentCumulativ = null) : base(TipSursa.Banca, data, agent, documentCumulativ)
        {
            NumarCont = numarCont;
        }
    }
}
