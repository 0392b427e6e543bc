/*
 * Reply carrying the matching receptions as an array of ReceptieContract, on top of the Response
 * base.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.Intrari.Receptii
{
    [DataContract]
    public class ReceptiiNeoperateResponse : Response
    {
        [DataMember]
        public ReceptieContract[] Receptii { get; set; }
    }
}
