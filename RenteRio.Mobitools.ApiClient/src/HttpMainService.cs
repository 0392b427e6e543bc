/*
 * Exposes the WMMain web service's operations as typed asynchronous calls. Each method builds a
 * request body where the operation takes one and chooses a header from the shared session context.
 * It then hands both to the base class `Invoke` as a POST to an operation path under one fixed
 * route. Headers differ by call: some carry only the device id, some add the database connection
 * identifier, and others add user credentials. Those credentials come from the session through
 * `DefaultRequestHeader`, or from arguments in the login and group calls. Session values are read
 * when each call is made, so the context must be filled before credential-bearing calls.
 */
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Http;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.ApiClient.Headers;
using RenteRio.Mobitools.ApiClient.WCF.Requests.Main;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.MainService.Responses;
using static RenteRio.WinMENTOR.API.Models.System.SystemSettingFirma;
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace RenteRio.Mobitools.ApiClient
{
    public class HttpMainService : BaseHttpService, IMainService
    {
        /// <summary>
        /// Held by reference and read on every call, so changes made to the session after
        /// construction show up in later requests.
        /// </summary>
        private ISessionContext _sessionContext;

        /// <summary>
        /// Every operation URL is this route followed by a slash and the operation name, e.g.
        /// "RenteRio.WinMentor.WebService/WMMain/GetLuni".
        /// </summary>
        private const string baseURL = "RenteRio.WinMentor.WebService/WMMain";

        /// <summary>
        /// Being a computed property, it builds a fresh header on each access from the current
        /// session values. The user id is passed both as an int and as its string form.
        /// </summary>
        private HTTPRequestHeader DefaultRequestHeader => new HTTPRequestHeader(_sessionContext.DatabaseConnectionIdentifier, _sessionContext.DeviceId, _sessionContext.UserId, _sessionContext.Password, _sessionContext.UserId.ToString());
        
        /// <summary>
        /// The `authenticationService` argument becomes the session context; the connection and
        /// client details go to the base service.
        /// </summary>
        public HttpMainService(IDiagnosticsService diagnosticsService, ISessionContext authenticationService, string hostAddress, int hostPort, TimeSpan? timeout, string runtimePlatform, string appVersion) : base(diagnosticsService, hostAddress, hostPort, timeout, runtimePlatform, appVersion)
        {
            _sessionContext = authenticationService;
        }


        public Task<HttpResponseMessage<UsersResponse>> GetUsers(bool ShowDeletedItems)
        {
            // Carries only the connection identifier and device id, with no user id or password.
            var requestHeader = new HTTPRequestHeader(_sessionContext.DatabaseConnectionIdentifier, _sessionContext.DeviceId);
            return Invoke<UsersRequestWCF, UsersResponse>(HttpMethod.Post, $"{baseURL}/GetUsers", new UsersRequestWCF { ShowDeletedItems = ShowDeletedItems }, requestHeader);
        }

        /// <summary>
        /// Test the Service
        /// </summary>
        /// <returns></returns>
        public Task<HttpResponseMessage<BaseResponse>> Test()
        {
            // The header holds only the device id, so this call does not depend on a chosen
            // connection or user.
            var requestHeader = new HTTPRequestHeader(_sessionContext.DeviceId);
            return Invoke<BaseResponse>(HttpMethod.Post, $"{baseURL}/Test", requestHeader);
        }

        /// <summary>
        /// Checks if the device has latest mobile version
        /// </summary>
        /// <param name="currentMobileVersion"></param>
        /// <returns></returns>
        public Task<HttpResponseMessage<CheckVersionResponse>> CheckVersion(string currentMobileVersion, int terminaOS)
        {
            // The app version and the `terminaOS` value are sent as given in the request body,
            // together with the full session credentials.
            return Invoke<CheckVersionRequestWCF, CheckVersionResponse>(HttpMethod.Post, $"{baseURL}/MobileCheckVersion", new CheckVersionRequestWCF { AppVersion = currentMobileVersion, TerminaOS = terminaOS }, DefaultRequestHeader);
        }

        /// <summary>
        /// Gets the Database connections from the API.
        /// </summary>
        /// <returns></returns>
        public Task<HttpResponseMessage<DatabaseConnectionsResponse>> GetConnections()
        {
            // Only the device id is sent here; the connection is what this call lets the user pick.
            var requestHeader = new HTTPRequestHeader(_sessionContext.DeviceId);
            return Invoke<DatabaseConnectionsResponse>(HttpMethod.Post, $"{baseURL}/GetDatabaseConnections", requestHeader);
        }

        /// <summary>
        /// Lista firme disponibile
        /// </summary>
        /// <returns></returns>
        public Task<HttpResponseMessage<ListaFirmeResponse>> GetFirme()
        {
            // Uses the `Invoke` form without a body; the header alone identifies connection,
            // device and user.
            return Invoke<ListaFirmeResponse>(HttpMethod.Post, $"{baseURL}/GetListaFirme", DefaultRequestHeader);
        }

        public Task<HttpResponseMessage<ListaSubunitatiResponse>> GetSubunitati(int codFirma)
        {
            // `GetSubunitati` and `GetLuni` send the same body shape, just the company code, to
            // different operations.
            return Invoke<CodFirmaRequestWCF, ListaSubunitatiResponse>(HttpMethod.Post, $"{baseURL}/GetSubunitati", new CodFirmaRequestWCF() { CodFirma = codFirma }, DefaultRequestHeader);
        }

        public Task<HttpResponseMessage<ListaLuniResponse>> GetLuni(int codFirma)
        {
            return Invoke<CodFirmaRequestWCF, ListaLuniResponse>(HttpMethod.Post, $"{baseURL}/GetLuni", new CodFirmaRequestWCF() { CodFirma = codFirma }, DefaultRequestHeader);

        }

        public Task DownloadNewVersionAsync(string requestUrl, Stream destination, IProgress<float> progress = null, CancellationToken cancellationToken = default)
        {
            // Skips `Invoke` and its headers and delegates to the base download. `requestUrl` is
            // passed through as given, and progress may be left null.
            return base.DownloadDataAsync(requestUrl, destination, progress, cancellationToken);
        }

        public Task<HttpResponseMessage<BaseResponse>> CallClient(int id)
        {
            return Invoke<CallClientRequestWCF, BaseResponse>(HttpMethod.Post, $"{baseURL}/CallClient", new CallClientRequestWCF { Id = id }, DefaultRequestHeader);
        }

        public Task<HttpResponseMessage<BaseResponse>> RegisterDevice(string Description)
        {
            // Like `GetUsers`, the header has the connection and device but no user credentials.
            var requestHeader = new HTTPRequestHeader(_sessionContext.DatabaseConnectionIdentifier, _sessionContext.DeviceId);
            RegisterDeviceRequestWCF request = new RegisterDeviceRequestWCF { Description = Description };

            return Invoke<RegisterDeviceRequestWCF, BaseResponse>(HttpMethod.Post, $"{baseURL}/RegisterDevice", request, requestHeader);
        }

        public Task<HttpResponseMessage<SystemSettingResponse>> GetSetting(string settingName)
        {
            SettingRequestWCF request = new SettingRequestWCF { SettingName = settingName };

            return Invoke<SettingRequestWCF, SystemSettingResponse>(HttpMethod.Post, $"{baseURL}/GetSetting", request, DefaultRequestHeader);
        }

        public Task<HttpResponseMessage<UserGroupPermissionsResponse>> GetUserGroup(int userId, string password, int groupId)
        {
            // The group id travels in the body's `Id` field.
            UserGroupRequestWCF request = new UserGroupRequestWCF { Id = groupId };
            // Builds credentials from the arguments rather than the session, so the stored user
            // and password are not used for this request.
            var requestHeader = new HTTPRequestHeader(_sessionContext.DatabaseConnectionIdentifier, _sessionContext.DeviceId, userId, password, userId.ToString());

            return Invoke<UserGroupRequestWCF, UserGroupPermissionsResponse>(HttpMethod.Post, $"{baseURL}/GetUserGroup", request, requestHeader);
        }

        /// <summary>
        /// login user to Cloud db 
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public Task<HttpResponseMessage<BaseResponse>> UserLogin(int userId, string password)
        {
            // As in `GetUserGroup`, the credentials come from the arguments. The user id is also
            // sent as a string, and no request body is sent.
            var requestHeader = new HTTPRequestHeader(_sessionContext.DatabaseConnectionIdentifier, _sessionContext.DeviceId, userId, password, userId.ToString());

            return Invoke<BaseResponse>(HttpMethod.Post, $"{baseURL}/Login", requestHeader);
        }

        /// <summary>
        ///  Setting is KeyValue or is Model Properties in SystemSettingFirmaWMModel
        /// </summary>
        /// <param name="setting"></param>
        /// <param name="codFirma"></param>
        /// <param name="codSubunitate"></param>
        /// <param name="codGestiune"></param>
        /// <returns></returns>
        public Task<HttpResponseMessage<SystemSettingFirmaWMResponse>> GetSettingFirma(Settings setting, int codFirma, int? codSubunitate, int? codGestiune)
        {
            // The nullable subunit and warehouse codes are copied as-is, so a null argument
            // reaches the request as null.
            SettingFirmaRequestWCF request = new SettingFirmaRequestWCF
            {
                Setting = setting,
                CodFirma = codFirma,
                CodSubunitate = codSubunitate,
                CodGestiune = codGestiune
            };
            return Invoke<SettingFirmaRequestWCF, SystemSettingFirmaWMResponse>(HttpMethod.Post, $"{baseURL}/GetSettingFirma", request, DefaultRequestHeader);
        }

        public Task<HttpResponseMessage<UserFirmaConfigResponse>> GetUserConfiguration(int id, int fkFirma)
        {
            // The `fkFirma` argument maps to the body's `CompanyId` and `id` maps to `Id`.
            var request = new GetUserConfigurationRequestWCF
            {
                Id = id,
                CompanyId = fkFirma
            };
            // Sent with the session's stored credentials, like the other company-scoped queries.
            return Invoke<GetUserConfigurationRequestWCF, UserFirmaConfigResponse>(HttpMethod.Post, $"{baseURL}/GetUserConfiguration", request, DefaultRequestHeader);
        }
    }
}
