/*
 * Extends OrderHeader with its item lines, and Items stays null until it is assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Orders
{
    [DataContract]
    public class Order : OrderHeader
    {
        [DataMember]
        public List<OrderItem> Items { get; set; }
    }
}
