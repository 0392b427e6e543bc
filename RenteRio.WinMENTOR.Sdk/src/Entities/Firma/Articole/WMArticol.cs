/*
 * Full article record with codes, names, unit, default warehouse and account, type, class and
 * prices. ID exposes Cod as the model identifier, and only reading is provided for it.
 * TipArticolServiciu and PretImplicitCuTVA are derived on read from TipArticol and Preturi, so
 * they change when those properties are set.
 */
using RenteRio.MVVM.Models;
using System.Collections.Generic;
using System.Linq;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole
{
    public class WMArticol : BaseModel  
    {
        public override int ID => Cod;

        public int Cod { get; set; }

        public string Denumire { get; set; }

        public int PLU { get; set; }

        public string CodIntern { get; set; }

        public string CodExtern { get; set; }

        public int CodUM { get; set; }

        public string UM { get; set; }

        public string UMCaracteristicaSuplimentara { get; set; }

        public string DescCaracteristicaSuplimentara { get; set; }

        public string Observatii { get; set; }

        public int CodGestiuneImplicita { get; set; }

        public int CodContImplicit { get; set; }

        /// <summary>
        /// True only when TipArticol is exactly "S"; the check is case-sensitive, and null gives
        /// false.
        /// </summary>
        public bool TipArticolServiciu { get => TipArticol == "S"; }

        public string TipArticol { get; set; }

        public int CodClasa { get; set; }

        public bool VizibilAplExterna { get; set; }

        public List<WMPretArticol> Preturi { get; set; }

        public WMPretArticol PretImplicitCuTVA
        {
            // Returns the first price flagged Implicit, or null when Preturi is null or no price
            // has the flag.
            get => Preturi?.FirstOrDefault(x => x.Implicit);
        }

        public string DenumireTVA { get; set; }
   
        public decimal TVA { get; set; }

        public bool DataExpirare { get; set; }

        public override string ToString()
        {
            return Denumire;
        }
    }
}
