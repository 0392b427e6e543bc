/*
 * Returns a RecordsToSend count and item lines. Items starts as an empty list, so even a reply
 * built by the error constructor holds an empty list rather than null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Base;

namespace RenteRio.WinMENTOR.API.Models.Orders.Responses
{
    [DataContract]
    public class OrderItemResponse : BaseResponse
    {
        [DataMember]
        public int RecordsToSend { get; set; }

        [DataMember]
        public List<OrderItem> Items { get; set; } = new List<OrderItem>();

        public OrderItemResponse()
        { }

        public OrderItemResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage)
        { }
    }
}
