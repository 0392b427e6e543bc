/*
 * Returns an array of WMComandaInternaHeader records, the kind a WMComenziInterneHeadersRequest
 * filters, or an error through BaseResponse, which leaves Items null. The parameterless
 * constructor also leaves Items null until it is set.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;

namespace RenteRio.WinMENTOR.API.Models.Interne.Responses
{
    [DataContract]
    public class WMComandaInternaHeaderResponse : BaseResponse
    {
        [DataMember]
        public WMComandaInternaHeader[] Items { get; set; }

        public WMComandaInternaHeaderResponse() {}
        public WMComandaInternaHeaderResponse(WMComandaInternaHeader[] items)
        {
            this.Items = items;
        }
        public WMComandaInternaHeaderResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
