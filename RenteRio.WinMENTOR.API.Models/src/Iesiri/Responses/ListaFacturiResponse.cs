/*
 * Returns a list of FacturaIesire entries, or an error code and message set through BaseResponse.
 */
#region using
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using System.Collections.Generic;
using System.Runtime.Serialization;
#endregion

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Responses
{
    [DataContract]
    public class ListaFacturiResponse : BaseResponse
    {
        #region Properties
        [DataMember]
        public List<FacturaIesire> Facturi { get; set; }
        #endregion

        #region Constructors

        public ListaFacturiResponse() : base() { }
        /// <summary>
        /// No copy is taken, so changes the caller makes to the list after construction still show
        /// in Facturi.
        /// </summary>
        public ListaFacturiResponse(List<FacturaIesire> facturi)
        {
            this.Facturi = facturi;
        }
        public ListaFacturiResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }

        #endregion
    }
}
