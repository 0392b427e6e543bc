/*
 * One article price in a category, with a method that removes a tva percentage from PretVanzare.
 */
namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole
{
    public class WMPretArticol
    {
        public int ID { get; set; }
        public int FKArticol { get; set; }
        public decimal PretVanzare { get; set; }
        public decimal PretValuta { get; set; }
        public int CodMoneda { get; set; }
        public bool Implicit { get; set; }
        public int? FKCategoriePret { get; set; }
        public string DenumireCategoriePret { get; set; }
        public string SimbolCategoriePret { get; set; }

        /// <summary>
        /// Treats PretVanzare as including tva percent: result = price − price × tva / (100 + tva).
        /// A price of 119 with tva 19 gives 119 − 19 = 100, and a tva of −100 divides by zero.
        /// </summary>
        public decimal PretFaraTva(decimal tva)
        {
            return PretVanzare - (PretVanzare * (tva / (100 + tva)));
        }
    }
}
