/*
 * Fetches barcode profiles from the web service's Barcode path with a POST that carries no body.
 * The request carries only headers taken from the current session.
 */
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Http;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.ApiClient.WCF.Requests.Delivery;
using RenteRio.WinMENTOR.API.Models.Delivery.Requests;
using RenteRio.WinMENTOR.API.Models.Delivery.Responses;
using RenteRio.WinMENTOR.API.Models.System.Barcodes;
using RenteRio.WinMENTOR.Sdk.Models.Comenzi;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace RenteRio.Mobitools.ApiClient
{
    public class HttpBarcodeService : BaseHttpService, IBarcodeService
    {
        #region Readonly Fields
        /// <summary>
        /// Read each time the header is built rather than at construction, so a call uses the
        /// session values current at that moment.
        /// </summary>
        private readonly ISessionContext _sessionContext;

        private const string baseURL = "RenteRio.WinMentor.WebService/Barcode";
        #endregion

        #region Constructors
        public HttpBarcodeService(IDiagnosticsService diagnosticsService, ISessionContext authenticationService, string hostAddress, int hostPort, TimeSpan? timeout, string runtimePlatform, string appVersion)
            : base(diagnosticsService, hostAddress, hostPort, timeout, runtimePlatform, appVersion)
        {
            _sessionContext = authenticationService;
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// A new header object is created on each read. It is built from the connection identifier,
        /// the device, the user id, the password and the user id again as text.
        /// </summary>
        private Headers.HTTPRequestHeader _defaultRequestHeader
        {
            get
            {
                return new Headers.HTTPRequestHeader(_sessionContext.DatabaseConnectionIdentifier, _sessionContext.DeviceId, _sessionContext.UserId, _sessionContext.Password, _sessionContext.UserId.ToString());
            }
        }
        #endregion

        #region Service Methods
        public Task<HttpResponseMessage<BarcodeProfilesResponse>> BarcodeProfilesAsync()
        {
            // Uses the Invoke overload that takes no body, so the POST sends only the session
            // header.
            return this.Invoke<BarcodeProfilesResponse>(HttpMethod.Post, $"{baseURL}/BarcodeProfiles", requestHeader: _defaultRequestHeader);
        }
        #endregion
    }
}
