/*
 * Response model that extends BaseResponse with a WMLuna array named Luni.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses
{
    public class LuniResponse : BaseResponse
    {
        public WMLuna[] Luni { get; set; }
    }
}
