/*
 * Declares a two-value enum that separates cash from POS.
 */
namespace RenteRio.InventoryMobile.Core.Enums
{
    public enum MetodaDePlata
    {
        Cash,
        POS
    }
}
