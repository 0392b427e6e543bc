/*
 * Data-contract reply carrying a list of SystemSettingFirma entries in SystemSettingsFirma. The
 * list constructor stores the caller's reference unchanged. The error constructor leaves the list
 * null and delegates the error code and message to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class SystemSettingsFirmaWMResponse : BaseResponse
    {
        [DataMember]
        public List<SystemSettingFirma> SystemSettingsFirma;
        public SystemSettingsFirmaWMResponse(List<SystemSettingFirma> systemSettingsFirma)
        {
            SystemSettingsFirma = systemSettingsFirma;
        }
        public SystemSettingsFirmaWMResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        public SystemSettingsFirmaWMResponse() { }
    }
}
