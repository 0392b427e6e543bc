/*
 * Cash document: the base sets Sursa to "Casa", and this class adds the NumeCasa name.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.TranzactiiCasaBanca
{
    using System;

    public class TipTranzactieCasa : BaseTipTranzactie
    {
        public string NumeCasa { get; }

        public TipTranzactieCasa(DateTime data, string agent, string numeCasa, string documentCumulativ = null) : base(TipSursa.Casa, data, agent, documentCumulativ)
        {
            NumeCasa = numeCasa;
        }
    }
}
