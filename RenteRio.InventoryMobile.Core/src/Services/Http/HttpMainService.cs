/*
 * Client for the WMMain web service path. Each call sends one POST through the inherited Invoke to
 * a fixed endpoint under baseURL, with a request object where the endpoint takes one. The header
 * is built from shared static state at call time: the connection identifier in
 * MobileRestApi.Instance, plus the device id and current user in SecurityBLL. Calls differ mainly
 * in how much of that header they send, from the device id alone up to full user credentials. One
 * method instead streams a download from a URL given by the caller.
 */
using RenteRio.Http;
using RenteRio.Http.Extensions;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.Models;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.RestAPI.Extensions;
using RenteRio.InventoryMobile.Core.Services.Requests;
using RenteRio.InventoryMobile.Core.Services.Responses;
using RenteRio.Network;
using RenteRio.Network.Models;
using RenteRio.WinMENTOR.API.Models.MainService.Responses;
using RenteRio.WinMENTOR.API.Models.Security;
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace RenteRio.InventoryMobile.Core.Services.Http
{
    public class HttpMainService : BaseHttpService, IMainService
    {
        /// <summary>
        /// Relative prefix with no host; for example $"{baseURL}/GetLuni" yields
        /// RenteRio.WinMentor.WebService/WMMain/GetLuni.
        /// </summary>
        private const string baseURL = "RenteRio.WinMentor.WebService/WMMain";

        /// <summary>
        /// An expression-bodied property, so a new header is built on every read and reflects the
        /// user signed in at that moment. With no CurrentUser, or no User inside it, the ?. chain
        /// yields null for the id, the password and the id string.
        /// </summary>
        private HTTPRequestHeader DefaultRequestHeader =>
            new HTTPRequestHeader(
                MobileRestApi.Instance.DatabaseConnectionIdentifier, 
                SecurityBLL.DeviceId, 
                SecurityBLL.CurrentUser?.User?.ID,
                SecurityBLL.CurrentUser?.UserPassword, 
                SecurityBLL.CurrentUser?.User?.ID.ToString());

        /// <summary>
        /// A null timeout is passed on to BaseHttpService unchanged.
        /// </summary>
        public HttpMainService(TimeSpan? timeout) : base(timeout)
        {
        }

        public Task<HttpResponseMessage<UsersResponse>> GetUsers(UsersRequest request)
        {
            // The header holds only the connection identifier and the device id, with no user
            // fields, so it does not read SecurityBLL.CurrentUser.
            return Invoke<UsersRequest, UsersResponse>(HttpMethod.Post, $"{baseURL}/GetUsers", request, new HTTPRequestHeader(MobileRestApi.Instance.DatabaseConnectionIdentifier, SecurityBLL.DeviceId));
        }
        public Task<HttpResponseMessage<BaseResponse>> Test()
        {
            // Device id only, with no request object and no connection identifier; GetConnections
            // sends the same header shape.
            return Invoke<BaseResponse>(HttpMethod.Post, $"{baseURL}/Test", new HTTPRequestHeader(SecurityBLL.DeviceId));
        }

        public Task<HttpResponseMessage<CheckVersionResponse>> CheckVersion(CheckVersionRequest request)
        {
            // Uses the full default header, so the result depends on whichever user SecurityBLL
            // holds when this is called.
            return Invoke<CheckVersionRequest, CheckVersionResponse>(HttpMethod.Post, $"{baseURL}/MobileCheckVersion", request, DefaultRequestHeader);
        }

        public Task<HttpResponseMessage<ConnectionsResponse>> GetConnections()
        {
            return Invoke<ConnectionsResponse>(HttpMethod.Post, $"{baseURL}/GetDatabaseConnections", new HTTPRequestHeader(SecurityBLL.DeviceId));
        }

        public Task<HttpResponseMessage<FirmeResponse>> GetFirme()
        {
            // No request object; the endpoint path uses the name GetListaFirme, not the method
            // name.
            return Invoke<FirmeResponse>(HttpMethod.Post, $"{baseURL}/GetListaFirme", DefaultRequestHeader);
        }

        public Task<HttpResponseMessage<SubunitatiResponse>> GetSubunitati(SubunitatiRequest request)
        {
            return Invoke<SubunitatiRequest, SubunitatiResponse>(HttpMethod.Post, $"{baseURL}/GetSubunitati", request, DefaultRequestHeader);
        }

        public Task<HttpResponseMessage<LuniResponse>> GetLuni(LuniRequest request)
        {
            return Invoke<LuniRequest, LuniResponse>(HttpMethod.Post, $"{baseURL}/GetLuni", request, DefaultRequestHeader);
        }

        /// <summary>
        /// The URL is used exactly as passed, without the baseURL prefix. The progress reporter and
        /// the cancellation token go straight to the base download, and both may be left at their
        /// defaults.
        /// </summary>
        public Task DownloadNewVersionAsync(string requestUrl, Stream destination, IProgress<float> progress= null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return DownloadDataAsync(requestUrl, destination, progress, cancellationToken);
        }

        public Task<HttpResponseMessage<BaseResponse>> CallClient(CallClientRequest request)
        {
            return Invoke<CallClientRequest, BaseResponse>(HttpMethod.Post, $"{baseURL}/CallClient", request, DefaultRequestHeader);
        }

        public Task<HttpResponseMessage<BaseResponse>> RegisterDevice(RegisterDeviceRequest request)
        {
            // Same reduced header as GetUsers: connection identifier and device id, with no user
            // credentials.
            return Invoke<RegisterDeviceRequest, BaseResponse>(HttpMethod.Post, $"{baseURL}/RegisterDevice", request, new HTTPRequestHeader(MobileRestApi.Instance.DatabaseConnectionIdentifier, SecurityBLL.DeviceId));
        }

        public Task<HttpResponseMessage<SystemSettingResponse>> GetSetting(SettingRequest request)
        {
            return Invoke<SettingRequest, SystemSettingResponse>(HttpMethod.Post, $"{baseURL}/GetSetting", request, DefaultRequestHeader);
        }

        public Task<HttpResponseMessage<UserGroupPermissionsResponse>> GetUserGroup(int userId, string password, UserGroupRequest request)
        {
            // The user id and password come from the arguments, not from SecurityBLL.CurrentUser,
            // so the header does not depend on a current user being stored. The id also fills the
            // string slot, so 42 becomes "42".
            return Invoke<UserGroupRequest, UserGroupPermissionsResponse>(HttpMethod.Post, $"{baseURL}/GetUserGroup", request, new HTTPRequestHeader(MobileRestApi.Instance.DatabaseConnectionIdentifier, SecurityBLL.DeviceId, userId, password, userId.ToString()));
        }

        public Task<HttpResponseMessage<BaseResponse>> UserLogin(int userId, string password)
        {
            // Builds the same credential header from the arguments as GetUserGroup. The request
            // object is null, and RegisterDeviceRequest serves only as the generic request type.
            return Invoke<RegisterDeviceRequest, BaseResponse>(HttpMethod.Post, $"{baseURL}/Login", null, new HTTPRequestHeader(MobileRestApi.Instance.DatabaseConnectionIdentifier, SecurityBLL.DeviceId, userId, password, userId.ToString()));
        }

        public Task<HttpResponseMessage<SystemSettingFirmaResponse>> GetSettingFirma(SettingFirmaRequest request)
        {
            return Invoke<SettingFirmaRequest, SystemSettingFirmaResponse>(HttpMethod.Post, $"{baseURL}/GetSettingFirma", request, DefaultRequestHeader);
        }
    }
}
