/*
 * Returns FacturaIesireHeaderFull rows as an array rather than a list. The array constructor
 * stores the reference it is given, and the error constructor passes the code and message to
 * BaseResponse with Items left null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Responses
{
    [DataContract]
    public class HeadersFacturiIesiriClientResponse : BaseResponse
    {
        [DataMember]
        public FacturaIesireHeaderFull[] Items { get; set; }

        public HeadersFacturiIesiriClientResponse()
        {
        }

        public HeadersFacturiIesiriClientResponse(FacturaIesireHeaderFull[] items)
        {
            Items = items;
        }

        public HeadersFacturiIesiriClientResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
