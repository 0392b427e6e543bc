/*
 * A location entry tied to an article and a CodGestiune. WMInfoArticol sorts locations by
 * IndexTraseu.
 */
namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole
{
    public class WMLocatieArticol
    {
        public int Cod { get; set; }
        public int CodArticol { get; set; }
        public int CodGestiune { get; set; }
        public string Denumire { get; set; }
        public int IndexTraseu { get; set; }
        public int NrCelule { get; set; }
    }
}
