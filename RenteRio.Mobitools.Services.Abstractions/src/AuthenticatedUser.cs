/*
 * Holds a signed-in user with their password and group permissions, or, through the second
 * constructor, an error code and message passed to the base response; Can answers permission
 * checks against the stored group list.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Security;
using System.Linq;

namespace RenteRio.Mobitools.Services.Abstractions.Authentication
{
    public class AuthenticatedUser : BaseResponse
    {
        public User User { get; private set; }
        public string UserPassword { get; private set; }
        private UserGroupPermissions _permissions { get; set; }

        public AuthenticatedUser(User user, string userPassword, UserGroupPermissions permissions)
        {
            User = user;
            _permissions = permissions;
            UserPassword = userPassword;
        }

        public bool Can(Permission permission)
        {

            // Matches on the enum's integer value; the first matching entry decides, and no match
            // yields false.
            return _permissions.Permissions.Where(x => x.IdPermission == (int)permission).FirstOrDefault()?.HasPermission ?? false;
        }

        /// <summary>
        /// Leaves User, UserPassword and the permissions unset.
        /// </summary>
        public AuthenticatedUser(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
