/*
 * Data-contract reply holding a list of UserGroup entries. The list constructor stores the
 * caller's reference, and the error constructor leaves UserGroups null and hands the code and
 * message to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Security;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class UserGroupResponse : BaseResponse
    {
        [DataMember]
        public List<UserGroup> UserGroups;
        public UserGroupResponse(List<UserGroup> userGroups)
        {
            UserGroups = userGroups;
        }
        public UserGroupResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        public UserGroupResponse() { }
    }
}
