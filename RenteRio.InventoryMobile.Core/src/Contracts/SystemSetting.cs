/*
 * Holds one named setting with both a text value and a numeric value.
 */
namespace RenteRio.InventoryMobile.Core.Contracts
{
    public class SystemSetting
    {
        public string SettingName { get; set; }

        public string Stringvalue { get; set; }

        public double NumericValue { get; set; }
    }
}
