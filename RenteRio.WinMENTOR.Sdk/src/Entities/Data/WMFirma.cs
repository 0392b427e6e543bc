/*
 * A company record holding Cod, Denumire, address parts, several code fields and a Schema string.
 * Its text form puts Prescurtat in parentheses after Denumire, so "Alfa" and "AF" give "Alfa
 * (AF)".
 */
using RenteRio.Network.Models;

namespace RenteRio.WinMENTOR.Sdk.Entities.Data
{
    public class WMFirma
    {
        public int Cod { get; set; }
        public string Denumire { get; set; }
        public string Adresa { get; set; }
        public string Oras { get; set; }
        public string Judet { get; set; }
        public string CF { get; set; }
        public string J { get; set; }
        public string Cp { get; set; }
        public string Prescurtat { get; set; }
        public string Schema { get; set; }

        public override string ToString()
        {
            return $"{Denumire} ({Prescurtat})";
        }
    }
}
