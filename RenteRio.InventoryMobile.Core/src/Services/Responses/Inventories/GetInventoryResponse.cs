/*
 * Response model that extends BaseResponse with one Inventory object, held in the Inventory
 * property.
 */
using RenteRio.InventoryMobile.Core.Contracts.Inventar;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Inventories
{
    public class GetInventoryResponse : BaseResponse
    {
        public Inventory Inventory { get; set; }
    }
}
