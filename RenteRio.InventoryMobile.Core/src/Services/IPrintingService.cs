/*
 * Declares the async printing calls: template configuration by page template type, plus listing,
 * reading, saving, marking as printed and deleting label history entries.
 */
using System.Threading.Tasks;
using RenteRio.Http;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.WinMENTOR.API.Models.Printing.Requests;
using RenteRio.WinMENTOR.API.Models.Printing.Responses;

namespace RenteRio.InventoryMobile.Core.Services
{
    public interface IPrintingService
    {
        Task<HttpResponseMessage<PrintingTemplatesConfigResponse>> PrintingTemplatesConfig(PageTemplateType pageTemplateType);
        Task<HttpResponseMessage<LabelsHistoryResponse>> LabelsHistory(LabelsHistoryRequest request);
        /// <summary>
        /// This call and DeleteLabelHistory address a single entry by its int id, while the others
        /// take request objects.
        /// </summary>
        Task<HttpResponseMessage<LabelHistoryResponse>> LabelHistory(int id);
        Task<HttpResponseMessage<LabelHistoryResponse>> SaveLabelHistory(SaveLabelHistoryRequest request);
        Task<HttpResponseMessage<MarkLabelAsPrintedResponse>> MarkLabelAsPrinted(MarkLabelAsPrintedRequest request);
        Task<HttpResponseMessage<BaseResponse>> DeleteLabelHistory(int id);
    }
}
