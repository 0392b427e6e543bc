/*
 * Header of an outgoing document with its type and invoice kind, date, series and number, client,
 * delivery location, total, currency and an Operat flag.
 */
using System;

namespace RenteRio.InventoryMobile.Core.Contracts.OutDocuments
{
    public class IesireHeaderContract
    {
        /// <summary>
        /// Values are explicit and start at 19. Any stored or exchanged TipDoc must use these exact
        /// numbers, so they cannot be renumbered.
        /// </summary>
        public enum TipDocIesire
        {
            IesiriCatreClientiInterniFactura = 19 ,
            IesiriCatreClientiInterniAE = 20,
            IesiriCatreClientiInterniCF = 21,
            IesiriLaExport = 22,
            IesiriCatreSubunitati = 23,
            IesiriCatreConsumIntern = 24
        }

        /// <summary>
        /// FacturaObisnuita is 0, so TipFactura reads as it when never set.
        /// </summary>
        public enum TipDocIesireFactura
        {
            FacturaObisnuita = 0,
            FacturaAbonament = 1
        }

        public int Cod { get; set; }
        public TipDocIesire TipDoc { get; set; }
        public TipDocIesireFactura TipFactura { get; set; }
        public DateTime Data { get; set; }
        public string Serie { get; set; }
        public long Numar { get; set; }
        public string Client { get; set; }
        public string SediuLivrare { get; set; }
        public decimal Total { get; set; }
        public string Moneda { get; set; }
        public bool Operat { get; set; }
    }
}
