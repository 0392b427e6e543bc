/*
 * Selects the conversion in ProcessValue; Boolean has no case there and stays text.
 */
namespace RenteRio.BarcodeDecoder.Models
{
    public enum BarcodeDataType
    {
        String = 1,
        Decimal = 2,
        Integer = 3,
        DateTime = 4,
        Boolean = 5
    }
}
