/*
 * Declares the session-level server calls: a connection test, a version check and the download of
 * a new build, listing users, connections, companies and subunits, device registration, user
 * login, group permissions and settings lookup. All of them except DownloadNewVersionAsync return
 * a typed response. That call instead writes to a stream the caller supplies and takes an optional
 * float progress reporter and a cancellation token.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using RenteRio.Http;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.MainService.Responses;
using RenteRio.WinMENTOR.API.Models.System;

namespace RenteRio.Mobitools.ApiClient.Abstractions
{
    public interface IMainService
    {
        Task<HttpResponseMessage<UsersResponse>> GetUsers(bool ShowDeletedItems);
        Task<HttpResponseMessage<BaseResponse>> Test();
        Task<HttpResponseMessage<CheckVersionResponse>> CheckVersion(string currentMobileVersion, int terminaOS);
        Task<HttpResponseMessage<DatabaseConnectionsResponse>> GetConnections();
        Task<HttpResponseMessage<ListaFirmeResponse>> GetFirme();
        Task<HttpResponseMessage<ListaSubunitatiResponse>> GetSubunitati(int codFirma);
        Task DownloadNewVersionAsync(string requestUrl, Stream destination, IProgress<float> progress = null, CancellationToken cancellationToken = default);
        Task<HttpResponseMessage<BaseResponse>> CallClient(int id);
        Task<HttpResponseMessage<BaseResponse>> RegisterDevice(string Description);
        Task<HttpResponseMessage<SystemSettingResponse>> GetSetting(string settingName);
        Task<HttpResponseMessage<UserGroupPermissionsResponse>> GetUserGroup(int userId, string password, int groupId);
        Task<HttpResponseMessage<BaseResponse>> UserLogin(int userId, string password);
        /// <summary>
        /// Only the company code is required here, and the subunit and warehouse are nullable.
        /// </summary>
        Task<HttpResponseMessage<SystemSettingFirmaWMResponse>> GetSettingFirma(SystemSettingFirma.Settings setting, int codFirma, int? codSubunitate, int? codGestiune);
        Task<HttpResponseMessage<UserFirmaConfigResponse>> GetUserConfiguration(int id, int fkFirma);
    }
}
