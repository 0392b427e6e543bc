/*
 * An order header plus its item lines, which start as an empty list.
 */
using System.Collections.Generic;

namespace RenteRio.InventoryMobile.Core.Contracts.Orders
{
    public class Order : OrderHeader
    {
        public List<OrderItem> Items { get; set; } = new List<OrderItem>();
    }
}
