/*
 * Serializable reply carrying printer names as a plain list of strings. The list constructor
 * stores the reference as given, and the error constructor leaves Printers null and forwards the
 * code and message to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class PrinterListResponse : BaseResponse
    {
        [DataMember]
        public List<string> Printers;
        public PrinterListResponse(List<string> printers)
        {
            Printers = printers;
        }
        public PrinterListResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        public PrinterListResponse() { }
    }
}
