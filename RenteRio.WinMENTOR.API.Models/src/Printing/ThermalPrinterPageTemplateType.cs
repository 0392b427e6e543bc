namespace RenteRio.WinMENTOR.API.Models.Printing
{
    /// <summary>
    /// Paper width of the thermal printer templates.
    /// </summary>
    public enum ThermalPrinterPageTemplateType
    {
        Format80mm = 0,
        Format100mm = 1
    }
}
