/*
 * Logs a user in against the main service and then fetches their user group permissions. The user
 * id and password are written into the shared session context only after both calls succeed.
 * LoginAsync does not set CurrentUser itself, yet LoadUserFirmaConfigs reads CurrentUser.User.ID,
 * so CurrentUser must be assigned before company configuration is loaded. LogOffUser undoes all of
 * this state.
 */
using System;
using System.Threading.Tasks;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.WinMENTOR.API.Models.Security;

namespace RenteRio.Mobitools.Services
{
	public class AuthenticationService : IAuthenticationService
	{
		private IMainService _mainService;
		public ISessionContext SessionContext;

		public AuthenticationService(IMainService mainService, ISessionContext sessionContext)
		{
			_mainService = mainService;
			SessionContext = sessionContext;
		}

		/// <summary>
		/// Reads and writes go straight to the session context, so every holder of that context
		/// sees the same value.
		/// </summary>
		public string DatabaseConnectionIdentifier { get => this.SessionContext.DatabaseConnectionIdentifier; set => this.SessionContext.DatabaseConnectionIdentifier = value; }

		public UserFirmaConfig CurrentUserFirmaConfig { get; private set; }
		public AuthenticatedUser CurrentUser { get; set; }
		public string DeviceId => SessionContext.DeviceId;

		public async Task LoadUserFirmaConfigs(int companyId)
		{
            // Throws NullReferenceException if CurrentUser has not been set yet.
            var resp = await _mainService.GetUserConfiguration(CurrentUser.User.ID, companyId);
            if(!resp.IsSuccessStatusCode || !resp.Data.Success)
            { 
                // On an HTTP failure the transport status message is used; on an API failure the
                // API's own error message is used.
                throw new Exception(resp.IsSuccessStatusCode ? resp.Data.ErrorMessage : resp.StatusMessage);
            }

            CurrentUserFirmaConfig = resp.Data.Config;
        }

		public async Task<AuthenticatedUser> LoginAsync(User user, string password)
        {
            // Failures come back as a result object with a code rather than as an exception: 1 for
            // a null user, 2 for an HTTP failure, 3 for an API-reported failure.
            if (user == null)
                return new AuthenticatedUser(1, "User can't be null");

            var result = await _mainService.UserLogin(user.ID, password);
            if (!result.IsSuccessStatusCode)
                return new AuthenticatedUser(2, result.StatusMessage);
            if(!result.Data.Success)
                return new AuthenticatedUser(3, result.Data.ErrorMessage);
            //Get UserGroup Permissions
            var ugPermissionResult = await _mainService.GetUserGroup(user.ID, password, user.FKeyUserGroup);
            if (!ugPermissionResult.IsSuccessStatusCode)
                return new AuthenticatedUser(2, ugPermissionResult.StatusMessage);
            if (!ugPermissionResult.Data.Success)
                return new AuthenticatedUser(3, ugPermissionResult.Data.ErrorMessage);

			// If either call fails, the method returns before this point, and any earlier session
			// credentials stay in place.
			SessionContext.UserId = user.ID;
			SessionContext.Password = password;
            return new AuthenticatedUser(user, password, ugPermissionResult.Data.UserGroupPermissions);
        }

		public void LogOffUser()
		{
            // The current user, the session's user id and password, and the company
            // configuration are all cleared.
            CurrentUser = null;
            CurrentUserFirmaConfig = null;
            // UserId is a nullable int, so default sets it to null.
            SessionContext.UserId = default;
            SessionContext.Password = null;
        }
	}
}
