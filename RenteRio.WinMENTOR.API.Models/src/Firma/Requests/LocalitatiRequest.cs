/*
 * Extends FirmaRequest with one serialized SearchText value sent along with the inherited fields.
 */
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Firma.Requests
{
    [DataContract]
    public class LocalitatiRequest : FirmaRequest
    {
        [DataMember]
        public string SearchText { get; set; }
    }
}
