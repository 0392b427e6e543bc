/*
 * Data-contract reply wrapping one WMStocTot value in StocArticol. The value constructor stores it
 * unchanged, and the error constructor leaves it null and passes the code and message to
 * BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Luna;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    [DataContract]
    public class StocArticolResponse : BaseResponse
    {
        [DataMember]
        public WMStocTot StocArticol;
        public StocArticolResponse() { }

        public StocArticolResponse(WMStocTot stocArticol)
        {
            StocArticol = stocArticol;
        }
        public StocArticolResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
