/*
 * Carries a list of FacturaIesireFidelity entries back to the caller, or an error code and message
 * handled by BaseResponse when the error constructor is used.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Fidelity;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Fidelity.Responses
{
    [DataContract]
    public class ListaFacturiIesireFidelityResponse : BaseResponse
    {
        #region Properties
        [DataMember]
        public List<FacturaIesireFidelity> FacturiIesiri { get; set; }
        #endregion

        #region Constructors
        public ListaFacturiIesireFidelityResponse() : base() { }
        /// <summary>
        /// The list is stored as given, null included; BaseResponse's parameterless constructor
        /// still runs implicitly.
        /// </summary>
        public ListaFacturiIesireFidelityResponse(List<FacturaIesireFidelity> facturiIesiri) 
        {
            this.FacturiIesiri = facturiIesiri;
        }
        public ListaFacturiIesireFidelityResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        #endregion
    }
}
