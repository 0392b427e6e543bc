namespace RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs
{
    /// <summary>
    /// Marker base for label jobs; it holds no state.
    /// </summary>
    public abstract class BaseLabelPrintJob
    {
        protected BaseLabelPrintJob()
        {
        }
    }
}
