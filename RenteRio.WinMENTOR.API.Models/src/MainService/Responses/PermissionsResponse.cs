/*
 * Data-contract reply holding a list of Permission entries. The list constructor stores the
 * caller's list reference, and the error constructor leaves Permissions null and hands the error
 * code and message to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Security;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class PermissionsResponse : BaseResponse
    {
        [DataMember]
        public List<Permission> Permissions;
        public PermissionsResponse(List<Permission> permissions)
        {
            Permissions = permissions;
        }
        public PermissionsResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        public PermissionsResponse() { }
    }
}
