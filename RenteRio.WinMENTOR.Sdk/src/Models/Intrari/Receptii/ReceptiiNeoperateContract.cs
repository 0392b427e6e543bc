/*
 * Filters for unoperated receptions by store, entry code and WMS stage; the code and stage are
 * nullable, so either can be omitted.
 */
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.Sdk.Common;

namespace RenteRio.WinMENTOR.Sdk.Models.Intrari.Receptii
{
    [DataContract]
    public class ReceptiiNeoperateContract
    {
        [DataMember]
        public string SimbolGestiune { get; set; }
        [DataMember]
        public long? CodIntr { get; set; }
        [DataMember]
        public StadiiWMSIntrari? StadiuWMS { get; set; }
    }
}
