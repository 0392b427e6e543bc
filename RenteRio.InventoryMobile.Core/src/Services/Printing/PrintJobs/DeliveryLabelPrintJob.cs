/*
 * Declares a delivery label job on BaseLabelPrintJob, with only a parameterless constructor.
 */
using RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs;
using RenteRio.WinMENTOR.API.Models.Printing;

namespace RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs
{
    public class DeliveryLabelPrintJob : BaseLabelPrintJob
    {
        public DeliveryLabelPrintJob()
        {
        }
    }
}
