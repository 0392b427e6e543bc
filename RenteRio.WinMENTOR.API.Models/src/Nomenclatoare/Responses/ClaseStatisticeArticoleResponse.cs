/*
 * Returns WMClasaStatistica entries under the name ClaseArticole inside a BaseResponse reply. The
 * list constructor stores the reference it receives, and the error constructor forwards code and
 * message to the base and leaves ClaseArticole null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole.Clase;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    [DataContract]
    public class ClaseStatisticeArticoleResponse : BaseResponse
    {
        [DataMember]
        public List<WMClasaStatistica> ClaseArticole;

        public ClaseStatisticeArticoleResponse() { }

        public ClaseStatisticeArticoleResponse(List<WMClasaStatistica> claseArticole)
        {
            ClaseArticole = claseArticole;
        }

        public ClaseStatisticeArticoleResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
