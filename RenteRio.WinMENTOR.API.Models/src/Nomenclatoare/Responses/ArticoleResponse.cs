/*
 * Returns WMArticol entries in a BaseResponse reply as an array rather than a list, so the payload
 * has a fixed length once it is built.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    [DataContract]
    public class ArticoleResponse : BaseResponse
    {
        [DataMember]
        public WMArticol[] Articole;

        public ArticoleResponse() { }

        public ArticoleResponse(WMArticol[] articole)
        {
            Articole = articole;
        }

        public ArticoleResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
