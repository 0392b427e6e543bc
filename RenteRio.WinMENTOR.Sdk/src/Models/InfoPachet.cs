/*
 * Working year, month and subunit code, inherited by the document package classes.
 */
namespace RenteRio.WinMENTOR.Sdk.Models
{
    public class InfoPachet
    {
        public int AnLucru { get; set; }
        public int LunaLucru { get; set; }
        public int CodSubunitate { get; set; }
    }
}
