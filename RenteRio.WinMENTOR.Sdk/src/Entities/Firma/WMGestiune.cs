/*
 * Serializable data contract with a Cod, an array of TipGestiune values, Denumire and Simbol
 * strings and an Inactiv flag. It holds data only.
 */
using RenteRio.WinMENTOR.Sdk.Common;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma
{
    [DataContract]
    public class WMGestiune
    {
        [DataMember]
        public int Cod { get; set; }

        [DataMember]
        public TipGestiune[] Tipuri { get; set; }

        [DataMember]
        public string Denumire { get; set; }

        [DataMember]
        public string Simbol { get; set; }

        [DataMember]
        public bool Inactiv { get; set; }
    }
}
