/*
 * Carries the partner returned after an add-or-modify call inside the BaseResponse envelope. One
 * constructor fills Partener; another forwards an error code and message to the base and leaves
 * Partener null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using System.Runtime.Serialization;
using WMPartener = RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri.WMPartener;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    [DataContract]
    public class AdaugaModificaPartenerResponse : BaseResponse
    {
        [DataMember]
        public WMPartener Partener { get; set; }

        public AdaugaModificaPartenerResponse() { }

        public AdaugaModificaPartenerResponse(WMPartener partener)
        {
            Partener = partener;
        }

        public AdaugaModificaPartenerResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage) { }
    }
}
