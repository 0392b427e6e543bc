/*
 * Wraps one ReceptionContract, or an error code and message passed to BaseResponse. Reception is
 * set only by the one-argument constructor or by assignment.
 */
using RenteRio.WinMENTOR.API.Models.Base;

namespace RenteRio.WinMENTOR.API.Models.Intrari.Responses
{
    [global::System.Runtime.Serialization.DataContract]
    public class ReceptieResponse : BaseResponse
    {
        [global::System.Runtime.Serialization.DataMember]
        public ReceptionContract Reception { get; set; }

        public ReceptieResponse(){}
        public ReceptieResponse(ReceptionContract reception)
        {
            this.Reception = reception;
        }
        public ReceptieResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage){}
    }
}
