/*
 * Returns flattened OrderItemDetail rows inside a BaseResponse reply. The success constructor
 * keeps the list reference, and the error constructor forwards code and message and leaves Items
 * null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Base;

namespace RenteRio.WinMENTOR.API.Models.Orders.Responses
{
    [DataContract]
    public class OrdersItemsResponse : BaseResponse
    {
        [DataMember]
        public List<OrderItemDetail> Items;

        public OrdersItemsResponse() { }

        public OrdersItemsResponse(List<OrderItemDetail> items)
        {
            Items = items;
        }

        public OrdersItemsResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        { }
    }
}
