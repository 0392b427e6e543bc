/*
 * Sends a batch of UpdateStadiuWMSIntrariContract entries for the firm CodFirma; the array is
 * serialized under its lowercase member name, items.
 */
using RenteRio.WinMENTOR.Sdk.Models.Intrari.Receptii;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Intrari.Requests
{
    [DataContract]
    public class UpdateStadiuWMSIntrariRequest
    {
        [DataMember]
        public int CodFirma { get; set; }

        [DataMember]
        public UpdateStadiuWMSIntrariContract[] items { get; set; }
    }
}
