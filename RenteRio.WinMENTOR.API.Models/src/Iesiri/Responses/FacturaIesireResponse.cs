/*
 * Wraps one FacturaIesire as Factura on success; the error constructor hands the code and message
 * to BaseResponse and leaves Factura null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Responses
{
    [DataContract]
    public class FacturaIesireResponse : BaseResponse
    {
        [DataMember]
        public FacturaIesire Factura { get; set; }

        public FacturaIesireResponse()
        {
        }

        public FacturaIesireResponse(FacturaIesire factura)
        {
            Factura = factura;
        }

        public FacturaIesireResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
