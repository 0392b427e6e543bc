/*
 * Implements IPrintingService against the Printing endpoints: template configuration for a page
 * template type, and reading, saving, marking as printed and deleting label history entries. Each
 * method POSTs to the base path plus a segment equal to its name, passing the body and a
 * session-based header to the inherited Invoke, and returns the task unawaited. Callers pass a
 * plain request, an ID or an enum, and the method builds the envelope around it.
 */
using RenteRio.Essentials;
using RenteRio.Network;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.WinMENTOR.API.Models.Printing.Requests;
using RenteRio.WinMENTOR.API.Models.Printing.Responses;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.Exceptions;
using RenteRio.InventoryMobile.Core.Helpers;
using RenteRio.InventoryMobile.Core.Models;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services.Requests.Printing;

using Newtonsoft.Json;

using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace RenteRio.InventoryMobile.Core.Services.Http
{
    public class HttpPrintingService : BaseHttpService, IPrintingService
    {
        private const string baseURL = "RenteRio.WinMentor.WebService/Printing";
        public HttpPrintingService(TimeSpan? timeout) : base(timeout)
        {
        }

        /// <summary>
        /// Rebuilt on every access from the current connection, device and user. The user fields
        /// are null when nobody is signed in, and the user ID as text fills the employee ID.
        /// </summary>
        private HTTPRequestHeader defaultRequestHeader
        {
            get
            {
                return new HTTPRequestHeader(databaseConnectionIdentifier: MobileRestApi.Instance.DatabaseConnectionIdentifier,
                    deviceId: SecurityBLL.DeviceId,
                    userId: SecurityBLL.CurrentUser?.User?.ID,
                    userPassword: SecurityBLL.CurrentUser?.UserPassword,
                    employeeId: SecurityBLL.CurrentUser?.User?.ID.ToString());
            }
        }

        /// <summary>
        /// The only method here that takes no request object: the enum alone becomes the body.
        /// </summary>
        public Task<RenteRio.Http.HttpResponseMessage<PrintingTemplatesConfigResponse?>> PrintingTemplatesConfig(PageTemplateType pageTemplateType)
        {
            return Invoke<PrintingTemplatesConfigRequest, PrintingTemplatesConfigResponse?>(HttpMethod.Post, $"{baseURL}/PrintingTemplatesConfig", new PrintingTemplatesConfigRequest
            {
                PageTemplateType = pageTemplateType
            }, defaultRequestHeader);
        }

        public Task<RenteRio.Http.HttpResponseMessage<LabelsHistoryResponse?>> LabelsHistory(LabelsHistoryRequest request)
        {
            return Invoke<LabelsHistoryRequestWCF, LabelsHistoryResponse?>(HttpMethod.Post, $"{baseURL}/LabelsHistory", new LabelsHistoryRequestWCF
            {
                Request = request
            }, defaultRequestHeader);
        }

        /// <summary>
        /// Reads also use POST, with the ID sent in the body rather than the URL.
        /// DeleteLabelHistory uses the same envelope type.
        /// </summary>
        public Task<RenteRio.Http.HttpResponseMessage<LabelHistoryResponse?>> LabelHistory(int id)
        {
            return Invoke<LabelHistoryIdRequestWCF, LabelHistoryResponse?>(HttpMethod.Post, $"{baseURL}/LabelHistory", new LabelHistoryIdRequestWCF
            {
                Id = id
            }, defaultRequestHeader);
        }

        /// <summary>
        /// Returns the same response type as LabelHistory.
        /// </summary>
        public Task<RenteRio.Http.HttpResponseMessage<LabelHistoryResponse?>> SaveLabelHistory(SaveLabelHistoryRequest request)
        {
            return Invoke<SaveLabelHistoryRequestWCF, LabelHistoryResponse?>(HttpMethod.Post, $"{baseURL}/SaveLabelHistory", new SaveLabelHistoryRequestWCF
            {
                Request = request
            }, defaultRequestHeader);
        }
        
        public Task<RenteRio.Http.HttpResponseMessage<MarkLabelAsPrintedResponse?>> MarkLabelAsPrinted(MarkLabelAsPrintedRequest request)
        {
            return Invoke<MarkLabelAsPrintedRequestWCF, MarkLabelAsPrintedResponse?>(HttpMethod.Post, $"{baseURL}/MarkLabelAsPrinted", new MarkLabelAsPrintedRequestWCF
            {
                Request = request
            }, defaultRequestHeader);
        }

        /// <summary>
        /// Unlike the other label calls, the reply is only a BaseResponse, with no label data.
        /// </summary>
        public Task<RenteRio.Http.HttpResponseMessage<BaseResponse?>> DeleteLabelHistory(int id)
        {
            return Invoke<LabelHistoryIdRequestWCF, BaseResponse?>(HttpMethod.Post, $"{baseURL}/DeleteLabelHistory", new LabelHistoryIdRequestWCF
            {
                Id = id
            }, defaultRequestHeader);
        }
    }
}
