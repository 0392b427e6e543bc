/*
 * Response wrapping a WMInfoCodBareArticol in Data, which only the payload constructor sets; the
 * empty and error constructors leave it null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole.Clase;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    [DataContract]
    public class InfoCodBareArticolResponse : BaseResponse
    {
        [DataMember]
        public WMInfoCodBareArticol Data { get; set; }

        public InfoCodBareArticolResponse()
        {
        }

        public InfoCodBareArticolResponse(WMInfoCodBareArticol data)
        {
            Data = data;
        }

        /// <summary>
        /// Code and message go to BaseResponse, and Data is not touched.
        /// </summary>
        public InfoCodBareArticolResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
