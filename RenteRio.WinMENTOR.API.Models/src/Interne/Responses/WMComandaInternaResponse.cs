/*
 * Carries WMComandaInternaItem lines of internal orders, without their headers, or an error code
 * and message through BaseResponse, which leaves Items null. Only the one-argument constructor
 * sets Items.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;

namespace RenteRio.WinMENTOR.API.Models.Interne.Responses
{
    [DataContract]
    public class WMComandaInternaResponse : BaseResponse
    {
        [DataMember]
        public WMComandaInternaItem[] Items { get; set; }

        public WMComandaInternaResponse() {}
        public WMComandaInternaResponse(WMComandaInternaItem[] items)
        {
            this.Items = items;
        }
        public WMComandaInternaResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
