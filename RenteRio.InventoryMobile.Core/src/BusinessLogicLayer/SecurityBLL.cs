/*
 * Signs a user in against the REST main service and keeps the signed-in user on the shared
 * authentication service. LoginAsync makes two calls in order, login and then the user-group
 * lookup. It returns an AuthenticatedUser that carries either an error code with a message or the
 * user, the password and the group permissions.
 */
using System;
using System.Threading.Tasks;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.WinMENTOR.API.Models.Security;
using RenteRio.XamarinForms;

namespace RenteRio.InventoryMobile.Core.BusinessLogicLayer
{
    public static class SecurityBLL
    {
        /// <summary>
        /// The user signed in through the app's sign-in service.
        /// </summary>
        public static AuthenticatedUser CurrentUser
        {
            // The getter yields null when no authentication service exists, but the setter has no
            // such check, so the service must be set before assigning.
            get => DataSource.Instance.AuthenticationService?.CurrentUser;
            set => DataSource.Instance.AuthenticationService.CurrentUser = value;
        }

        public static string DeviceId => RenteRio.XamarinForms.DependencyService.Hardware.DeviceId;

        /// <summary>
        /// Error codes: 1 for a null user, 2 for an HTTP failure, 3 for a failure reported in the
        /// response body.
        /// </summary>
        public static async Task<AuthenticatedUser> LoginAsync(User user, string password)
        {
            if (user == null)
            {
                return new AuthenticatedUser(1, "User can't be null");
            }
            var mainService = MobileRestApi.Instance.HttpMainService();
            var res = await mainService.UserLogin(user.ID, password);
            if (!res.IsSuccessStatusCode)
            {
                return new AuthenticatedUser(2, res.StatusMessage);
            }
            if (!res.Data.Success)
            {
                return new AuthenticatedUser(3, res.Data.ErrorMessage);
            }
            // Reached only after login succeeds, and resends the same credentials with the user's
            // group key.
            var l = await mainService.GetUserGroup(user.ID, password, user.FKeyUserGroup);
            if (!l.IsSuccessStatusCode)
            {
                return new AuthenticatedUser(2, l.StatusMessage);
            }
            if (!l.Data.Success)
            {
                return new AuthenticatedUser(3, l.Data.ErrorMessage);
            }
            return new AuthenticatedUser(user, password, l.Data.UserGroupPermissions);
        }

        public static void LogOffUser()
        {
            // Clears the user through the CurrentUser setter, so it needs the authentication
            // service to be present.
            CurrentUser = null;
        }
    }
}
