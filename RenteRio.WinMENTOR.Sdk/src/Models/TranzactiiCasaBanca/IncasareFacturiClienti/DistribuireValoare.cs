/*
 * One allocation of a client receipt to an invoice: what it represents, invoice number, series,
 * registration number and date, amount received, and an optional CodStingere.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.TranzactiiCasaBanca.IncasareFacturiClienti
{
    using System;

    public class DistribuireValoare
    {
        public string Reprezinta { get; set; }

        public string NumarFactura { get; set; }

        public string SerieFactura { get; set; }

        public string NrInreg { get; set; }

        public DateTime DataFactura { get; set; }

        public decimal ValoareIncasata { get; set; }

        public int? CodStingere { get; set; }
    }
}
