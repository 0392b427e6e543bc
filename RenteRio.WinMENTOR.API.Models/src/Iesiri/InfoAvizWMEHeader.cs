/*
 * Pairs the integer keys CodIES and Partener for one aviz header.
 */
namespace RenteRio.WinMENTOR.API.Models.Iesiri
{
    public class InfoAvizWMEHeader
    {
        public int CodIES { get; set; }
        public int Partener { get; set; }
    }
}
