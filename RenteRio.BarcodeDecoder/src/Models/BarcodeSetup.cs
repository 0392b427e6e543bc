/*
 * One configured field. The coordinates used depend on the profile's strategy: StartPos and
 * Length, FieldIndex, or JsonPropertyName. Multiplier, default 1, scales Decimal and Integer
 * values, and DataFormat is the exact pattern for DateTime values.
 */
namespace RenteRio.BarcodeDecoder.Models
{
    public class BarcodeSetup
    {
        public int Id { get; set; }
        public BarcodeAttribute Attribute { get; set; }

        // --- Coordonate pentru FixedPosition ---
        public int? StartPos { get; set; }
        public int? Length { get; set; }

        // --- Index pentru Delimited ---
        public int? FieldIndex { get; set; }

        // --- Calea către proprietatea JSON ---
        public string? JsonPropertyName { get; set; }
        public decimal Multiplier { get; set; } = 1.0M;
        public string? DataFormat { get; set; }
    }
}
