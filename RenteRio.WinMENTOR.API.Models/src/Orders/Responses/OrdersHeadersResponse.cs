/*
 * Returns OrderHeader entries without their lines. The list constructor stores the reference it is
 * given, and the error constructor forwards code and message and leaves Orders null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Orders.Responses
{
    [DataContract]
    public class OrdersHeadersResponse : BaseResponse
    {
        [DataMember]
        public List<OrderHeader> Orders;

        public OrdersHeadersResponse() { }

        public OrdersHeadersResponse(List<OrderHeader> orders)
        {
            this.Orders = orders;
        }

        public OrdersHeadersResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
