using RenteRio.Network.Models;
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Deliveries
{
    /// <summary>
    /// Response carrying the lines of an order.
    /// </summary>
    public class WMComandaResponse : BaseResponse
    {
        public WMComandaItemContract[] Items { get; set; }
    }
}
