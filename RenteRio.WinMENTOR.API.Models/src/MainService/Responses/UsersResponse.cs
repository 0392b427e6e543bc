/*
 * Serializable reply listing User entries. The error constructor leaves Users null and forwards
 * the code and message to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Security;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class UsersResponse : BaseResponse
    {
        [DataMember]
        public List<User> Users;
        public UsersResponse(List<User> Users)
        {
            // The parameter shadows the field, so this.Users is required to assign the field.
            this.Users = Users;
        }
        public UsersResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        public UsersResponse() { }
    }
}
