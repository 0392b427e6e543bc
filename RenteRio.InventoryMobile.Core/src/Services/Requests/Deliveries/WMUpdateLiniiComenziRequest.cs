/*
 * Request body that updates order lines: a company code and an array of line changes with accepted
 * quantity, delivery term and price.
 */
using System;
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests.Deliveries
{
    public class WMUpdateLiniiComenziRequest
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("request")]
        public WMUpdateLiniiComenziRequestContract[] Request { get; set; }
    }

    public class WMUpdateLiniiComenziRequestContract
    {
        public int CodComanda { get; set; }

        /// <summary>
        /// Defaults to -1 when the caller does not set a line code.
        /// </summary>
        public int CodLinieComanda { get; set; } = -1;

        public string IDArticol { get; set; }

        public decimal CantAcceptat { get; set; }

        public DateTime? TermenLivrare { get; set; }

        public decimal? Pret { get; set; }

    }
}
