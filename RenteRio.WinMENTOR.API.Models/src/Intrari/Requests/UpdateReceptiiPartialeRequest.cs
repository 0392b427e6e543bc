/*
 * Sends a batch of UpdateReceptiiPartialeIntrareContract entries for one firm, named by CodFirma
 * rather than through FirmaRequest.
 */
using RenteRio.WinMENTOR.Sdk.Models.Intrari.Receptii;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Intrari.Requests
{
    [DataContract]
    public class UpdateReceptiiPartialeRequest
    {
        [DataMember]
        public int CodFirma { get; set; }

        [DataMember]
        public UpdateReceptiiPartialeIntrareContract[] Items { get; set; }
    }
}
