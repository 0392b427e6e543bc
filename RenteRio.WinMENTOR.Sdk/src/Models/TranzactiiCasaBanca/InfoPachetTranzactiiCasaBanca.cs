/*
 * Package of cash and bank documents: the inherited period and subunit plus any mix of
 * BaseTipTranzactie kinds.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.TranzactiiCasaBanca
{
    public class InfoPachetTranzactiiCasaBanca : InfoPachet
    {
        public BaseTipTranzactie[] Documente { get; set; }
    }
}
