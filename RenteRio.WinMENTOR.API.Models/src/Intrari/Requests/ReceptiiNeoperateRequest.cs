/*
 * Query for receptions of the firm CodFirma and a gestiune symbol. It carries an optional CodIntr
 * and a StadiuWMS sent as a nullable int rather than as the StadiiWMSIntrari enum.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Intrari.Requests
{
    [DataContract]
    public class ReceptiiNeoperateRequest
    {
        [DataMember]
        public int CodFirma { get; set; }

        [DataMember]
        public string SimbolGestiune { get; set; }

        [DataMember]
        public int? CodIntr { get; set; }

        [DataMember]
        public int? StadiuWMS { get; set; }
    }
}
