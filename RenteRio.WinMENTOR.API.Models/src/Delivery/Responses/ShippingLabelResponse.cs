/*
 * Wraps one LabelHistory as a response, or instead an error code and message handed to
 * BaseResponse; Label is the only member this type adds.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Printing;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Delivery.Responses
{
    [DataContract]
    public class ShippingLabelResponse : BaseResponse
    {
        [DataMember]
        public LabelHistory Label { get; set; }
        #region constructors

        public ShippingLabelResponse() : base() { }
        public ShippingLabelResponse(LabelHistory label) : base()
        {
            this.Label = label;
        }
        public ShippingLabelResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        #endregion
    }
}
