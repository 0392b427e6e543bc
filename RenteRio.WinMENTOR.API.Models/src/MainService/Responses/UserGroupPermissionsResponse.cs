/*
 * Serializable reply wrapping one UserGroupPermissions object. The field shares its type's name,
 * so the constructor's assignment targets the field. The error constructor leaves it null and
 * forwards the error code and message to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Security;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class UserGroupPermissionsResponse : BaseResponse
    {
        [DataMember]
        public UserGroupPermissions UserGroupPermissions;
        public UserGroupPermissionsResponse(UserGroupPermissions userGroupPermissions)
        {
            UserGroupPermissions = userGroupPermissions;
        }
        public UserGroupPermissionsResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        public UserGroupPermissionsResponse() { }
    }
}
