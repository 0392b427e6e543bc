/*
 * Names one nota de predare by its CodNP key, within the firm given by FirmaRequest.
 */
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;

namespace RenteRio.WinMENTOR.API.Models.Intrari.Requests
{
    [global::System.Runtime.Serialization.DataContract]
    public class NotaDePredareRequest : FirmaRequest
    {
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CodNP { get; set; }
    }
}
