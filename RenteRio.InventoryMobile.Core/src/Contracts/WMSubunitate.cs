/*
 * A subunit code and name, with the name as its text form.
 */
namespace RenteRio.InventoryMobile.Core.Contracts
{
    public class WMSubunitate
    {
        public int Cod { get; set; }
        public string Denumire { get; set; }

        public override string ToString()
        {
            return Denumire;
        }
    }
}
