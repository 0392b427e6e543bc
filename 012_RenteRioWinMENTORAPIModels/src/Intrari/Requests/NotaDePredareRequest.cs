using RenteRio.WinMENTOR.API.Models.MainService.Parameters;

namespace RenteRio.WinMENTOR.API.Models.Intrari.Requests
{
    /// <summary>
    /// Fetches a handover note by its CodNP code.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class NotaDePredareRequest : FirmaRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CodNP { get; set; }
    }
}
