/*
 * Company request from FirmaRequest extended with a partner entity, so one payload names both the
 * company and the partner.
 */
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres
{
    [DataContract]
    public class AdaugaModificaPartenerRequest : FirmaRequest
    {

        [DataMember]
        public WMPartener Partener { get; set; }
    }
}
