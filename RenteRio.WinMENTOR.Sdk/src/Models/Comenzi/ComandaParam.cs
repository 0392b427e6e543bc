/*
 * A settable order header with client, document, agent and currency values plus its line list. The
 * totals are computed from the lines on every read.
 */
using System.Collections.Generic;
using System.Linq;

namespace RenteRio.WinMENTOR.Sdk.Models.Comenzi
{
    public class ComandaParam
    {
        /// <summary>
        /// Cod client din baza de date
        /// </summary>
        public int? CodClient { get; set; }

        /// <summary>
        /// Identificativul clientului
        /// </summary>
        public string IdentificativClient { get; set; }
        public string SerieDoc { get; set; }
        public int NumarDoc { get; set; }
        public int? MarcaAgent { get; set; }
        public System.DateTime Data { get; set; }
        /// <summary>
        /// Defaults to true unless the caller sets it.
        /// </summary>
        public bool PretCuAmanuntul { get; set; } = true;
        /// <summary>
        /// Sums quantity times price over the lines, e.g. 2 x 10 plus 1 x 5.5 gives 25.5. Items has
        /// no initializer, so reading either total before Items is set throws ArgumentNullException
        /// from Sum.
        /// </summary>
        public decimal Total => Items.Sum(x => x.CantitateComandata * x.Pret);
        public decimal TotalFaraTva => Items.Sum(x => x.CantitateComandata * x.PretFaraTva);
        public string Note { get; set; }
        /// <summary>
        /// Defaults to "RON" when no currency is given.
        /// </summary>
        public string Moneda { get; set; } = "RON";
        public List<ComandaItemParam> Items { get; set; }
    } 
}
