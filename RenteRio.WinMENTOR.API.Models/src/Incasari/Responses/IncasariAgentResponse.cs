/*
 * Carries the Incasare records found for an agent query. The error constructor sets only
 * BaseResponse's code and message and leaves Items null, as does the parameterless constructor.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Trezorerie.Incasari;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Incasari.Responses
{
    [DataContract]
    public class IncasariAgentResponse : BaseResponse
    {
        [DataMember]
        public Incasare[] Items { get; set; }

        public IncasariAgentResponse() { }
        public IncasariAgentResponse(Incasare[] items)
        {
            this.Items = items;
        }
        public IncasariAgentResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
