/*
 * Names one transfer, by its CodTransf key, within the firm supplied by the FirmaRequest base.
 */
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;

namespace RenteRio.WinMENTOR.API.Models.Interne.Requests
{
    [global::System.Runtime.Serialization.DataContract]
    public class TransferRequest : FirmaRequest
    {
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CodTransf { get; set; }
    }
}
