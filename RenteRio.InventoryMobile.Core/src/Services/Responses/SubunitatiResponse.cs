/*
 * Response model that extends BaseResponse with a WMSubunitate array named Subunitati.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses
{
    public class SubunitatiResponse : BaseResponse
    {
        public WMSubunitate[] Subunitati { get; set; }
    }
}
