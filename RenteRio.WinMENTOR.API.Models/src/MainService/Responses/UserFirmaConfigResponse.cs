/*
 * Data-contract reply carrying one UserFirmaConfig in Config. The value constructor stores it as
 * given, and the error constructor leaves Config null and passes the code and message to
 * BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Security;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class UserFirmaConfigResponse : BaseResponse
    {
        [DataMember]
        public UserFirmaConfig Config;
        public UserFirmaConfigResponse(UserFirmaConfig config)
        {
            Config = config;
        }
        public UserFirmaConfigResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        public UserFirmaConfigResponse() { }
    }

}
