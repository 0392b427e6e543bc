/*
 * Response carrying the list of client receipts alongside the shared status fields.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.TranzactiiCasaBanca.IncasareFacturiClienti
{
    using System.Collections.Generic;

    public class IncasariClientiResponse : Response
    {
        public List<Incasari> Incasari { get; set; }
    }
}
