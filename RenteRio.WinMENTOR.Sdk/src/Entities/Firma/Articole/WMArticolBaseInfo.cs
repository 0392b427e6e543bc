/*
 * Smaller article record with codes, names, default warehouse and account; DataSource.GetArticles
 * keys a dictionary of these by Cod.
 */
namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole
{
    public class WMArticolBaseInfo
    {
        public int Cod { get; set; }

        public string Denumire { get; set; }

        public string CodIntern { get; set; }

        public string CodExtern { get; set; }

        public int CodGestiuneImplicita { get; set; }

        public int CodContImplicit { get; set; }

        /// <summary>
        /// True only when TipArticol is exactly "S", as in WMArticol; null gives false.
        /// </summary>
        public bool TipArticolServiciu { get => TipArticol == "S"; }

        public string TipArticol { get; set; }
    }
}
