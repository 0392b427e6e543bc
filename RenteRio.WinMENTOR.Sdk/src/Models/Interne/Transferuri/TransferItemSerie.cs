/*
 * Declares a data contract whose three properties, Serie, Cant and SerieNIR, are all serialized as
 * data members.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.Interne.Transferuri
{
    [DataContract]
    public class TransferItemSerie
    {
        [DataMember]
        public string Serie { get; set; }
        [DataMember]
        public decimal Cant { get; set; }
        [DataMember]
        public string SerieNIR { get; set; }
        
    }
}
