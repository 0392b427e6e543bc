/*
 * Serializable name/value pair for a system setting. It carries both a text value and a numeric
 * value, and NumericValue defaults to 0 when the sender leaves it unset.
 */
namespace RenteRio.WinMENTOR.API.Models.System
{
    using global::System.Runtime.Serialization;

    [DataContract]
    public class SystemSetting
    {
        [DataMember]
        public string SettingName { get; set; }
        [DataMember]
        public string Stringvalue { get; set; }
        [DataMember]
        public double NumericValue { get; set; }
    }
}
