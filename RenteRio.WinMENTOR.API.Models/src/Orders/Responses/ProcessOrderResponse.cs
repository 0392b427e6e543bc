/*
 * Reports an order status after processing, or an error through the base.
 */
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Base;

namespace RenteRio.WinMENTOR.API.Models.Orders.Responses
{
    [DataContract]
    public class ProcessOrderResponse : BaseResponse
    {
        [DataMember]
        public OrderHeader.OrderStatus Status { get; set; }

        public ProcessOrderResponse() { }

        public ProcessOrderResponse(OrderHeader.OrderStatus status)
        {
            Status = status;
        }

        /// <summary>
        /// Status keeps its default here, which is Pending (0), so an error reply also reads as
        /// Pending.
        /// </summary>
        public ProcessOrderResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
