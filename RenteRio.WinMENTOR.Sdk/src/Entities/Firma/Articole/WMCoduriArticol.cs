/*
 * Groups Cod, Denumire and CodImplicit with the CoduriAlternative list, which starts empty rather
 * than null.
 */
using System.Collections.Generic;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole
{
    public class WMCoduriArticol
    {
        public int Cod { get; set; }
        public string Denumire { get; set; }
        public string CodImplicit { get; set; }
        public List<string> CoduriAlternative { get; set; } = new List<string>();
    }
}
