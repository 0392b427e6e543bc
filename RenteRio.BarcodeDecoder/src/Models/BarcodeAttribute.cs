/*
 * Pairs a result key with the native type its text converts to.
 */
namespace RenteRio.BarcodeDecoder.Models
{
    public class BarcodeAttribute
    {
        public BarcodeAttributeTypes Type { get; set; }
        public BarcodeDataType BarcodeDataType { get; set; }
    }
}
