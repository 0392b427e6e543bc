/*
 * Sends label and thermal-printing operations to the web service, all as HTTP POST through the
 * inherited Invoke, each with a freshly built credentials header from the session context. Body
 * shapes vary. Some methods nest a request model under "request", and LabelHistory and
 * DeleteLabelHistory send only an id in a shared envelope. ThermalPrintingTemplatesConfig sends an
 * enum value, and LabelPrintingTemplatesConfig passes no request object at all. Results are
 * Invoke's tasks, returned without awaiting.
 */
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Http;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.ApiClient.WCF.Requests.Printing;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.WinMENTOR.API.Models.Printing.Requests;
using RenteRio.WinMENTOR.API.Models.Printing.Responses;
using System;
using System.Threading.Tasks;

namespace RenteRio.Mobitools.ApiClient
{
    public class HttpPrintingService : BaseHttpService, IPrintingService
    {
        #region Constants & Privates

        /// <summary>
        /// Relative path. It is joined to each operation name, for example
        /// "RenteRio.WinMentor.WebService/Printing/LabelsHistory".
        /// </summary>
        private const string baseURL = "RenteRio.WinMentor.WebService/Printing";

        /// <summary>
        /// Built anew on each access, so changes to the session between calls are sent; the salt is
        /// the user id's string form, for example 7 becomes "7".
        /// </summary>
        private Headers.HTTPRequestHeader _defaultRequestHeader => new Headers.HTTPRequestHeader(
            databaseConnectionId: _sessionContext.DatabaseConnectionIdentifier,
            deviceID: _sessionContext.DeviceId,
            userID: _sessionContext.UserId,
            password: _sessionContext.Password,
            salt: _sessionContext.UserId.ToString());

        /// <summary>
        /// Set once by the constructor; a null value surfaces as NullReferenceException on the
        /// first operation, when the header is built.
        /// </summary>
        private ISessionContext _sessionContext;

        #endregion

        #region Constructor

        /// <summary>
        /// All connection settings go straight to BaseHttpService; only the session context is kept
        /// here.
        /// </summary>
        public HttpPrintingService(IDiagnosticsService diagnosticsService, ISessionContext authenticationService, string hostAddress, int hostPort, TimeSpan? timeout, string runtimePlatform, string appVersion) : base(diagnosticsService, hostAddress, hostPort, timeout, runtimePlatform, appVersion)
        {
            _sessionContext = authenticationService;
        }

        #endregion


        #region Methods

        /// <summary>
        /// Takes the template type directly and wraps it in an envelope itself, unlike the
        /// model-based methods.
        /// </summary>
        public Task<HttpResponseMessage<ThermalPrintingTemplatesConfigResponse>> ThermalPrintingTemplatesConfig(ThermalPrinterPageTemplateType pageTemplateType)
        {
            return base.Invoke<PrintingTemplatesConfigRequestWCF, ThermalPrintingTemplatesConfigResponse>(
                httpMethod: System.Net.Http.HttpMethod.Post,
                partialUrl: $"{baseURL}/ThermalPrintingTemplatesConfig",
                request: new PrintingTemplatesConfigRequestWCF
                {
                    PageTemplateType = pageTemplateType
                },
                requestHeader: _defaultRequestHeader
                );
        }

        public Task<HttpResponseMessage<LabelPrintingTemplatesConfigResponse>> LabelPrintingTemplatesConfig()
        {
            // Uses the Invoke overload with a single type argument and no request argument, so
            // this class supplies no body object for the POST.
            return base.Invoke<LabelPrintingTemplatesConfigResponse>(
                httpMethod: System.Net.Http.HttpMethod.Post,
                partialUrl: $"{baseURL}/LabelPrintingTemplatesConfig",
                requestHeader: _defaultRequestHeader
                );
        }

        public Task<HttpResponseMessage<LabelsHistoryResponse>> LabelsHistory(LabelsHistoryRequest request)
        {
            return base.Invoke<LabelsHistoryRequestWCF, LabelsHistoryResponse>(
                httpMethod: System.Net.Http.HttpMethod.Post,
                partialUrl: $"{baseURL}/LabelsHistory",
                request: new LabelsHistoryRequestWCF
                {
                    Request = request
                },
                requestHeader: _defaultRequestHeader
                );
        }

        /// <summary>
        /// LabelHistory and DeleteLabelHistory send the same LabelHistoryIdRequestWCF and differ
        /// only in path and response type. The id is passed unchecked, so 0 or negative values
        /// reach the server.
        /// </summary>
        public Task<HttpResponseMessage<LabelHistoryResponse>> LabelHistory(int id)
        {
            return base.Invoke<LabelHistoryIdRequestWCF, LabelHistoryResponse>(
                httpMethod: System.Net.Http.HttpMethod.Post,
                partialUrl: $"{baseURL}/LabelHistory",
                request: new LabelHistoryIdRequestWCF
                {
                    Id = id
                },
                requestHeader: _defaultRequestHeader
                );
        }

        /// <summary>
        /// Saving returns LabelHistoryResponse, the same model that LabelHistory returns.
        /// </summary>
        public Task<HttpResponseMessage<LabelHistoryResponse>> SaveLabelHistory(SaveLabelHistoryRequest request)
        {
            return base.Invoke<SaveLabelHistoryRequestWCF, LabelHistoryResponse>(
                httpMethod: System.Net.Http.HttpMethod.Post,
                partialUrl: $"{baseURL}/SaveLabelHistory",
                request: new SaveLabelHistoryRequestWCF
                {
                    Request = request
                },
                requestHeader: _defaultRequestHeader
                );
        }

        /// <summary>
        /// Nests the caller's MarkLabelAsPrintedRequest under "request", like LabelsHistory and
        /// SaveLabelHistory.
        /// </summary>
        public Task<HttpResponseMessage<MarkLabelAsPrintedResponse>> MarkLabelAsPrinted(MarkLabelAsPrintedRequest request)
        {
            return base.Invoke<MarkLabelAsPrintedRequestWCF, MarkLabelAsPrintedResponse>(
                httpMethod: System.Net.Http.HttpMethod.Post,
                partialUrl: $"{baseURL}/MarkLabelAsPrinted",
                request: new MarkLabelAsPrintedRequestWCF
                {
                    Request = request
                },
                requestHeader: _defaultRequestHeader
                );
        }

        /// <summary>
        /// Returns a BaseResponse rather than an operation-specific model.
        /// </summary>
        public Task<HttpResponseMessage<BaseResponse>> DeleteLabelHistory(int id)
        {
            return base.Invoke<LabelHistoryIdRequestWCF, BaseResponse>(
                httpMethod: System.Net.Http.HttpMethod.Post,
                partialUrl: $"{baseURL}/DeleteLabelHistory",
                request: new LabelHistoryIdRequestWCF
                {
                    Id = id
                },
                requestHeader: _defaultRequestHeader
                );
        }

        #endregion
    }
}
