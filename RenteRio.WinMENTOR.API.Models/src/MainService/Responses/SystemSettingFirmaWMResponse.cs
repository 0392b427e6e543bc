/*
 * Data-contract reply holding one SystemSettingFirma. The member has the same name as its type, so
 * inside the class the unqualified name SystemSettingFirma means the field. The error constructor
 * leaves that field null and forwards the code and message to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
using RenteRio.WinMENTOR.API.Models.System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class SystemSettingFirmaWMResponse : BaseResponse
    {
        [DataMember]
        public SystemSettingFirma SystemSettingFirma;
        public SystemSettingFirmaWMResponse() { }
        public SystemSettingFirmaWMResponse(SystemSettingFirma settingFirma)
        {
            SystemSettingFirma = settingFirma;
        }
        public SystemSettingFirmaWMResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
