/*
 * Keys for stored decoded values; a repeated key keeps only the last value.
 */
namespace RenteRio.BarcodeDecoder.Models
{
    public enum BarcodeAttributeTypes
    {
        ItemCode = 1,
        Weight = 2,
        Price = 3,
        ExpiryDate = 4,
        LotNumber = 5,
        Origin = 6,
        ProductionDate = 7,
        FreezeDate = 8,
    }
}
