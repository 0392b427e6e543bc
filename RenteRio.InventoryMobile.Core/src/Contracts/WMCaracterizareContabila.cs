/*
 * Pairs an integer code with a name; ToString returns the name alone.
 */
namespace RenteRio.InventoryMobile.Core.Contracts
{
    public class WMCaracterizareContabila
    {
        public int Cod { get; set; }
        public string Denumire { get; set; }

        public override string ToString() => Denumire;
    }
}
