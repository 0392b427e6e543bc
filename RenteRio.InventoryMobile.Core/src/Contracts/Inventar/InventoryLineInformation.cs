/*
 * Carries one barcode together with an integer FKeyLinieInventarWM key.
 */
namespace RenteRio.InventoryMobile.Core.Contracts.Inventar
{
    public class InventoryLineInformation
    {
        public int FKeyLinieInventarWM { get; set; }
        public string BarCode { get; set; }
    }
}
