/*
 * Response wrapping one WMCoduriArticol, which only the payload constructor sets; the empty and
 * error constructors leave it null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole.Clase;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    [DataContract]
    public class CoduriArticolResponse : BaseResponse
    {
        [DataMember]
        public WMCoduriArticol CoduriArticol { get; set; }

        public CoduriArticolResponse()
        {
        }

        public CoduriArticolResponse(WMCoduriArticol coduriArticol)
        {
            CoduriArticol = coduriArticol;
        }

        /// <summary>
        /// Code and message go to BaseResponse and CoduriArticol stays null, so readers must check
        /// for null after an error.
        /// </summary>
        public CoduriArticolResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
