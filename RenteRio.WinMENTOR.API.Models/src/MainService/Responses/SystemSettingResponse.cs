/*
 * Serializable reply with a single SystemSetting value. The value constructor stores it as passed,
 * and the error constructor leaves SystemSetting null and passes the code and message to
 * BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class SystemSettingResponse : BaseResponse
    {
        [DataMember]
        public SystemSetting SystemSetting;
        public SystemSettingResponse(SystemSetting systemSetting)
        {
            SystemSetting = systemSetting;
        }
        public SystemSettingResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        public SystemSettingResponse() { }
    }
}
