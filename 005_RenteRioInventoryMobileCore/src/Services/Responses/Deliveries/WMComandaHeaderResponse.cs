using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Deliveries
{
    /// <summary>
    /// Response carrying the order headers.
    /// </summary>
    public class WMComandaHeaderResponse : BaseResponse
    {
        public WMComandaHeaderContract[] Items { get; set; }
    }
}
