/*
 * Declares the printing calls: thermal-printer template configuration for a page template type,
 * label template configuration, label history, and marking a label as printed. Each call is
 * asynchronous and returns its own typed response.
 */
using System.Threading.Tasks;
using RenteRio.Http;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.WinMENTOR.API.Models.Printing.Requests;
using RenteRio.WinMENTOR.API.Models.Printing.Responses;

namespace RenteRio.Mobitools.ApiClient.Abstractions
{
    public interface IPrintingService
    {
        Task<HttpResponseMessage<ThermalPrintingTemplatesConfigResponse>> ThermalPrintingTemplatesConfig(ThermalPrinterPageTemplateType pageTemplateType);
        Task<HttpResponseMessage<LabelPrintingTemplatesConfigResponse>> LabelPrintingTemplatesConfig();
        Task<HttpResponseMessage<LabelsHistoryResponse>> LabelsHistory(LabelsHistoryRequest request);
        Task<HttpResponseMessage<MarkLabelAsPrintedResponse>> MarkLabelAsPrinted(MarkLabelAsPrintedRequest request);
    }
}
