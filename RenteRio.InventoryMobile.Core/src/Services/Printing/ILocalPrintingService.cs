/*
 * Declares three groups of printer members: a general printer, a thermal printer and a label
 * printer. The general printer is configured through name, driver and page-template properties,
 * while the thermal and label printers each read and save a configuration object. Every group has
 * a refresh call returning a BaseResponse, a template lookup, and a print or test-page call
 * returning a PrintingResult.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs;
using RenteRio.Network.Models;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.XamarinForms.Printing;

namespace RenteRio.InventoryMobile.Core.Services.Printing
{
    /// <summary>
    /// The device's thermal (receipt) and label printers: their saved settings, the templates loaded
    /// from the server, and printing.
    /// </summary>
    public interface ILocalPrintingService
    {
        string PrinterName { get; set; }
        PrintDrivers PrinterDriver { get; set; }
        PageTemplateType PrinterPageTemplateType { get; set; }

        Task<BaseResponse> RefreshTemplates();
        /// <summary>
        /// The general and thermal lookups both key templates by
        /// PrinterTemplateConfig.DocumentType.
        /// </summary>
        PrinterTemplateConfig GetTemplateConfig(PrinterTemplateConfig.DocumentType documentType);
        Task<PrintingResult> PrintTestPage(PrinterConfiguration printerConfiguration, bool debugPrint);
        Task<PrintingResult> Print(BasePrintJob printJob, int nrCopy, bool debugPrint);

        ThermaPrinterConfiguration GetThermalPrinterConfiguration();
        void SaveThermalPrinterConfiguration(ThermaPrinterConfiguration configuration);
        Task<BaseResponse> RefreshThermalPrinterTemplates();
        ThermalPrinterTemplateConfig GetThermalTemplateConfig(PrinterTemplateConfig.DocumentType documentType);
        /// <summary>
        /// The second parameter here is named async, not debugPrint as in the other print calls.
        /// </summary>
        Task<PrintingResult> ThermalPrintTestPage(ThermaPrinterConfiguration configuration, bool async);

        LabelPrinterConfiguration GetLabelPrinterConfiguration();
        void SaveLabelPrinterConfiguration(LabelPrinterConfiguration configuration);
        Task<BaseResponse> RefreshLabelPrinterTemplates();
        /// <summary>
        /// Label templates are picked by driver and label type, and the result is a sequence rather
        /// than one config.
        /// </summary>
        IEnumerable<BaseLabelPrinterTemplateConfig> GetLabelTemplateConfigs(LabelPrintDrivers driver, LabelTypes labelType);
        /// <summary>
        /// debugPrint defaults to false and printer to null, so callers may omit both.
        /// </summary>
        Task<PrintingResult> LabelPrint(BaseLabelPrintJob printJob, int nrCopy, bool debugPrint = false, LabelPrinterConfiguration printer = null);
    }
}
