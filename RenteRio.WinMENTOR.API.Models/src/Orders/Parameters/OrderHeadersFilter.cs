/*
 * Carries an array of OrderHeader.OrderStatus values and has no data contract attributes.
 */
using RenteRio.WinMENTOR.API.Models.Orders;

namespace RenteRio.WinMENTOR.API.Models.Orders.Parameters
{
    public class OrderHeadersFilter
    {
        public OrderHeader.OrderStatus[] Statuses { get; set; }
    }
}
