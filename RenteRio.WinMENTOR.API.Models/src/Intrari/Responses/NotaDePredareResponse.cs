/*
 * Wraps one NotaDePredare, the kind a NotaDePredareRequest names by CodNP, or an error code and
 * message through BaseResponse, in which case Item stays null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Intrari;

namespace RenteRio.WinMENTOR.API.Models.Intrari.Responses
{
    [global::System.Runtime.Serialization.DataContract]
    public class NotaDePredareResponse : BaseResponse
    {
        [global::System.Runtime.Serialization.DataMember]
        public NotaDePredare Item { get; set; }

        public NotaDePredareResponse() { }
        public NotaDePredareResponse(NotaDePredare item)
        {
            this.Item = item;
        }
        public NotaDePredareResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
