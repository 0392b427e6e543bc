/*
 * Wraps a single Order in a BaseResponse reply. Besides the usual order and error constructors, it
 * has one that passes an explicit success flag with the code and message to the base, leaving
 * Order null.
 */
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Base;

namespace RenteRio.WinMENTOR.API.Models.Orders.Responses
{
    [DataContract]
    public class OrderResponse : BaseResponse
    {
        [DataMember]
        public Order Order;

        public OrderResponse() { }

        public OrderResponse(Order order)
        {
            this.Order = order;
        }

        public OrderResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }

        public OrderResponse(bool success, int errorCode, string errorMessage)
            : base(success, errorCode, errorMessage) { }
    }
}
