/*
 * Chooses how Matches validates and how Decode extracts each field.
 */
namespace RenteRio.BarcodeDecoder.Models
{
    public enum ParsingStrategy
    {
        FixedPosition = 1,
        Delimited = 2,
        Json = 3
    }
}
