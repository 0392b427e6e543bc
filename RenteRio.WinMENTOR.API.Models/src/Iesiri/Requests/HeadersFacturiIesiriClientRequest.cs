/*
 * Extends FirmaRequest with an integer IdClient and a Neincasate flag; the flag is false when not
 * set.
 */
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Requests
{
    [DataContract]
    public class HeadersFacturiIesiriClientRequest : FirmaRequest
    {
        [DataMember]
        public int IdClient { get; set; }
        [DataMember]
        public bool Neincasate { get; set; }
    }
}
