using System.ComponentModel;

namespace RenteRio.WinMENTOR.API.Models.Enums
{
    /// <summary>
    /// How an article's stock is tracked by series: not at all, one series per piece (Numbers) or
    /// one per lot (Packages). The numbers are exchanged with the service.
    /// </summary>
    public enum SerialTypeEnum
    {
        [Description("Fără serie")]
        None = 0,
        [Description("Serie pe bucată")]
        Numbers = 1,
        [Description("Serie pe Lot")]
        Packages = 2
    }
}
