using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Printing
{
    /// <summary>
    /// A document template of the thermal (receipt) printer, for the width it was asked for.
    /// </summary>
    [DataContract]
    public class ThermalPrinterTemplateConfig : PrinterTemplateConfig
    {
    }
}
