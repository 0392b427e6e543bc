/*
 * Serializable reply listing WMOperator entries in its Users member. The list constructor stores
 * the reference as passed, and the error constructor leaves Users null and forwards the code and
 * message to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class ListaUsersResponse : BaseResponse
    {
        [DataMember]
        public List<WMOperator> Users;
        public ListaUsersResponse(List<WMOperator> users)
        {
            Users = users;
        }
        public ListaUsersResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        public ListaUsersResponse() { }
    }

}
