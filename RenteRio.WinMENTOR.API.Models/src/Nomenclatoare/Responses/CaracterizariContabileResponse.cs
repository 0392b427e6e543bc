/*
 * Carries WMCaracterizareContabila entities from the Sdk Luna namespace in a BaseResponse reply.
 * The list constructor keeps the caller's reference, and the error constructor forwards code and
 * message and leaves the list null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Luna;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    [DataContract]
    public class CaracterizariContabileResponse : BaseResponse
    {
        [DataMember]
        public List<WMCaracterizareContabila> CaracterizariContabile;

        public CaracterizariContabileResponse() { }

        public CaracterizariContabileResponse(List<WMCaracterizareContabila> caracterizariContabile)
        {
            CaracterizariContabile = caracterizariContabile;
        }

        public CaracterizariContabileResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
