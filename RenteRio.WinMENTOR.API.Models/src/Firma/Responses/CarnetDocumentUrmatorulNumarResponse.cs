/*
 * Returns a single nullable long, UrmatorulNumar, or an error code and message through
 * BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Firma.Responses
{
    [DataContract]
    public class CarnetDocumentUrmatorulNumarResponse : BaseResponse
    {
        #region Properties
        [DataMember]
        public long? UrmatorulNumar { get; set; }
        #endregion

        #region Constructors

        public CarnetDocumentUrmatorulNumarResponse() : base() { }
        /// <summary>
        /// Null passes through unchanged, so a response built here can still carry no number;
        /// readers must check HasValue before using it.
        /// </summary>
        public CarnetDocumentUrmatorulNumarResponse(long? urmatorulNumar)
        {
            this.UrmatorulNumar = urmatorulNumar;
        }
        public CarnetDocumentUrmatorulNumarResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }

        #endregion
    }
}
