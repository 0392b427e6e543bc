/*
 * Serializable data contract linking a CodArticol to a double Valoare and a Preluat flag, with no
 * logic of its own.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma
{
    [DataContract]
    public class WMEmulare
    {
        [DataMember]
        public int CodArticol { get; set; }
        
        [DataMember]
        public double Valoare { get; set; }

        [DataMember]
        public bool Preluat { get; set; }
    }
}
