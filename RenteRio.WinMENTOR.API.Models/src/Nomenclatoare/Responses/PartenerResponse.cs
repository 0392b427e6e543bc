/*
 * Data-contract reply wrapping a single WMPartener. The value constructor stores the reference as
 * passed, and the error constructor leaves Partener null and forwards the code and message to
 * BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using System.Runtime.Serialization;


namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    [DataContract]
    public class PartenerResponse : BaseResponse
    {
        [DataMember]
        public WMPartener Partener;
        public PartenerResponse() { }

        public PartenerResponse(WMPartener partener)
        {
            Partener = partener;
        }
        public PartenerResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }

}
