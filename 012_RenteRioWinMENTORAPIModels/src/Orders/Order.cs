using System.Collections.Generic;

namespace RenteRio.WinMENTOR.API.Models.Orders
{
    /// <summary>
    /// An order header together with its item lines.
    /// </summary>
    public class Order : OrderHeader
    {
        public List<OrderItem> Items { get; set; }
    }
}
