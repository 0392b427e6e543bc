/*
 * Serializable data contract holding a Cod, a Denumire and a SimbolJudet string, with no behavior.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma
{
    [DataContract]
    public class WMLocalitate
    {
        [DataMember]
        public int Cod { get; set; }
        
        [DataMember]
        public string Denumire { get; set; }

        [DataMember]
        public string SimbolJudet { get; set; }
    }
}
