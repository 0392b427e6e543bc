/*
 * Request that sets the WMS stage of one entry, chosen by its int CodIntr, to Stadiu.
 */
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.Sdk.Common;

namespace RenteRio.WinMENTOR.Sdk.Models.Intrari.Receptii
{
    [DataContract]
    public class UpdateStadiuWMSIntrariContract
    {
        [DataMember]
        public int CodIntr { get; set; }
        [DataMember]
        public StadiiWMSIntrari Stadiu { get; set; }
    }
}
