/*
 * Groups several detailed article records under one article's shared data, as a list of those
 * records plus header fields set once by the constructor. Stock and reserved quantities are summed
 * over the list each time they are read, so adding or removing records changes them while the
 * header fields stay fixed. StocGestiuniDesc and StocGestiuniVal build two multi-line texts, one
 * with warehouse names and one with amounts, whose rows match one to one and end with a total.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using System.Collections.Generic;
using System.Linq;

namespace RenteRio.InventoryMobile.Core.Contracts
{
    public class GroupedWMArticolDetaliat : List<WMArticolDetaliat>
    {
        public int Cod { get; }

        public string Denumire { get; }
        
        public decimal Stoc
        {
            // Recomputed on every read, so it always matches the current records; an empty group
            // gives 0.
            get { return this.Sum(x => x.Stoc); }
        }

        public decimal Rezervat
        {
            get { return this.Sum(x => x.StocRezervat); }
        }

        public decimal Emulare { get; set; }

        public string CodIntern { get; }

        public string CodExtern { get; }

        public decimal TVA { get; }

        public decimal Pret { get; }

        public decimal PretTVA { get; }

        public string UM { get; }

        public string DenumireClasa { get; }

        public string SimbolClasa { get; }

        /// <summary>
        /// Adds the class symbol in parentheses only when it is not blank, for example name "Food"
        /// and symbol "AL" give "Food (AL)", while a blank symbol gives just "Food".
        /// </summary>
        public string DenumireClasaExt { get => DenumireClasa + (string.IsNullOrWhiteSpace(SimbolClasa) ? "" : (string.IsNullOrWhiteSpace(SimbolClasa) ? "" : $" ({SimbolClasa})")); }

        public string SimbolGestiune { get; }
        public string Gestiune { get; }

        /// <summary>
        /// Same pattern as DenumireClasaExt, applied to the warehouse name and symbol.
        /// </summary>
        public string GestiuneExt { get => Gestiune + (string.IsNullOrWhiteSpace(SimbolGestiune) ? "" : (string.IsNullOrWhiteSpace(SimbolGestiune) ? "" : $" ({SimbolGestiune})")); }

        public string TipContabil { get; }

        public bool Serviciu { get; }

        public string DenumireClasaStatistica { get; }

        public string SimbolClasaStatistica { get; }

        /// <summary>
        /// Same pattern as DenumireClasaExt, applied to the statistical class name and symbol.
        /// </summary>
        public string DenumireClasaStatisticaExt { get => DenumireClasaStatistica + (string.IsNullOrWhiteSpace(SimbolClasaStatistica) ? "" : (string.IsNullOrWhiteSpace(SimbolClasaStatistica) ? "" : $" ({SimbolClasaStatistica})")); }

        public string StocGestiuniDesc
        {
            get
            {
                // Lists each warehouse that has positive stock once, in first-seen order, then a
                // blank line and the total label, so each row lines up with the same row of
                // StocGestiuniVal.
                return string.Join("\n", this.Where(x => x.Stoc > 0).GroupBy(x => x.Gestiune).Select(x => x.Key)) + "\n\nStoc Total:";
            }
        }

        public string StocGestiuniVal
        {
            get
            {
                // Sums stock per warehouse over records with positive stock, for example records
                // of 2.5 and 1 in one warehouse give "3.50" plus the unit. The last line is Stoc,
                // which sums all records, including those with zero or negative stock.
                return string.Join("\n", this.Where(x => x.Stoc > 0).GroupBy(x => x.Gestiune).Select(x => x.Sum(y => y.Stoc).ToString("0.00") + " " + UM)) + "\n\n" +
                    Stoc.ToString("0.00") + " " + UM;
            }
        }

        /// <summary>
        /// The base List constructor copies the given records into this group; the header values
        /// are stored as passed and are not checked against those records.
        /// </summary>
        public GroupedWMArticolDetaliat(int cod, string denumire, string codIntern, string codExtern,
            decimal tva, decimal pretVanzare, decimal pretTVA, string um, string denumireClasa, string simbolClasa,
            string denumireClasaStatistica, string simbolClasaStatistica,
            string gestiune, string simbolGestiune, string tipContabil, bool serviciu, decimal emulare,
            List<WMArticolDetaliat> articole) : base(articole)
        {
            TVA = tva;
            Pret = pretVanzare;
            PretTVA = pretTVA;
            Cod = cod;
            Denumire = denumire;
            CodIntern = codIntern;
            CodExtern = codExtern;
            UM = um;
            SimbolClasa = simbolClasa;
            DenumireClasa = denumireClasa;
            Gestiune = gestiune;
            SimbolGestiune = simbolGestiune;
            TipContabil = tipContabil;
            Serviciu = serviciu;
            Emulare = emulare;
            SimbolClasaStatistica = simbolClasaStatistica;
            DenumireClasaStatistica = denumireClasaStatistica;
        }
    }
}
