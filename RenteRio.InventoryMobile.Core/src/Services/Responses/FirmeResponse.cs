/*
 * Response model that extends BaseResponse with a WMFirma array named Firme.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses
{
    public class FirmeResponse : BaseResponse
    {
        public WMFirma[] Firme { get; set; }
    }
}
