/*
 * Serializable reply holding a list of SystemSetting entries. The error constructor leaves
 * SystemSettings null and forwards the code and message to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Security;
using RenteRio.WinMENTOR.API.Models.System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class SystemSettingsResponse : BaseResponse
    {
        [DataMember]
        public List<SystemSetting> SystemSettings;
        /// <summary>
        /// Despite its singular name, the parameter is the whole list. Its reference is stored
        /// directly into SystemSettings.
        /// </summary>
        public SystemSettingsResponse(List<SystemSetting> systemSetting)
        {
            SystemSettings = systemSetting;
        }
        public SystemSettingsResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        public SystemSettingsResponse() { }
    }
}
