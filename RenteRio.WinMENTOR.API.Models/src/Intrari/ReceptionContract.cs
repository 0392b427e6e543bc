/*
 * One NIR reception: its number, its date and the array of received item lines, each a
 * ReceptionItemContract.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Intrari
{
    [DataContract]
    public class ReceptionContract
    {
        [DataMember]
        public int NrNir { get; set; }

        [DataMember]
        public DateTime DataNir { get; set; }

        [DataMember]
        public ReceptionItemContract[] Items { get; set; }

    }
}
