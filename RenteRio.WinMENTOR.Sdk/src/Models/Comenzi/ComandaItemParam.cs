/*
 * A settable order line with price, VAT, discount and quantity values; none of these values is
 * derived from or checked against another.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.Comenzi
{
    public class ComandaItemParam
    {
        public int Cod { get; set; }

        public string IdentificativArticol { get; set; }
        public decimal Pret { get; set; }
        public decimal Tva { get; set; }
        public decimal PretFaraTva { get; set; }

        public string DiscountName { get; set; }
        public decimal Discount { get; set; }
        public decimal RegularPrice { get; set; }

        public decimal CantitateComandata { get; set; }
        /// <summary>
        /// Nullable, so an unset accepted quantity stays distinct from an accepted quantity of
        /// zero.
        /// </summary>
        public decimal? CantitateAcceptata { get; set; }
        public System.DateTime Termen { get; set; }
    } 
}
