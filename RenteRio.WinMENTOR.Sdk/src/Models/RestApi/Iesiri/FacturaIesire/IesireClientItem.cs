/*
 * One line of an IesireClient: article, unit, quantity and price, the stock location, accounting
 * data, and optional series, advance-reversal and return links. Nullable numbers leave a value
 * unset, whereas Cant, Pret and Discount read 0 until set.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.RestApi.Iesiri.FacturaIesire
{
    public class IesireClientItem
    {
        public string IDArticol { get; set; }

        public string UM { get; set; }

        public double Cant { get; set; }

        /// <summary>
        /// Optional split of the line by series, where each entry carries its own quantity.
        /// </summary>
        public IesireClientItemSerie[] Serii { get; set; }

        public double Pret { get; set; }

        public string Gestiune { get; set; }

        public string LocatieGest { get; set; }

        public string Observatii { get; set; }

        public string SimbolCentruCost { get; set; }

        public string CodAnalizaNod { get; set; }

        public double? PretInreg { get; set; }

        public double? PretAchiz { get; set; }

        public string TipContabil { get; set; }

        public int? CodLinieContract { get; set; }

        public IesireClientItemStornoAvans StornoAvans { get; set; }

        public double Discount { get; set; }

        public double? AdDim { get; set; }

        public double? TVA { get; set; }

        public int? CodLinieCmd { get; set; }

        public string EXTENSIELINIE { get; set; }
        public IesiriClientiItemInfoDocRetur InfoDocRetur { get; set; }
    }
}
