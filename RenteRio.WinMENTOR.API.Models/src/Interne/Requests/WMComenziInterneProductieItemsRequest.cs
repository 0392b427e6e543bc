/*
 * Filter for production internal order items. It holds an array of
 * WMComandaInternaProductieHeader.StareEnum states, the Deschise flag, and optional order and
 * gestiune codes; every member can be null.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Interne.Requests
{
    [DataContract]
    public class WMComenziInterneProductieItemsRequest
    {
        [DataMember]
        public WMComandaInternaProductieHeader.StareEnum[] Stari { get; set; }

        [DataMember]
        public bool? Deschise { get; set; }

        [DataMember]
        public int? CodComanda { get; set; }

        [DataMember]
        public int? CodGestiune { get; set; }
    }
}
