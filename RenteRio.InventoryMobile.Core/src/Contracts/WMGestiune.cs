/*
 * Holds a WMGestiune's Cod, Denumire and Simbol; ToString returns Denumire, so any text display of
 * the object shows that name.
 */
using RenteRio.DatabaseHelpers;
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Contracts
{
    public class WMGestiune
    {
        public int Cod { get; set; }

        public string Denumire { get; set; }

        public string Simbol { get; set; }

        public override string ToString()
        {
            return Denumire;
        }
    }
}
