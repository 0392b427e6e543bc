/*
 * Response to an order-item save: the saved lines plus a RecordsToSend count.
 */
using RenteRio.Network.Models;
using System.Collections.Generic;

namespace RenteRio.InventoryMobile.Core.Contracts.Orders
{
    public class OrderItemSaveResponse : BaseResponse
    {
        public List<OrderItem> Items { get; set; }
        public int RecordsToSend { get; set; }
    }
}
