/*
 * An article reference with its unit, tagged by a TipCodDeBare value of 0, 1 or 2. Tip reads as
 * Principal when unset because that member is 0.
 */
namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole
{
    public class WMInfoCodBareArticol
    {
        public enum TipCodDeBare
        {
            Principal = 0,
            Alternativ = 1,
            Ambalare = 2
        }

        public TipCodDeBare Tip { get; set; }
        public int CodArticol { get; set; }
        public string Denumire { get; set; }
        public string CodIntern { get; set; }
        public string CodExtern { get; set; }
        public int CodUm { get; set; }
        public string UM { get; set; }
    }
}
