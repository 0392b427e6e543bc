/*
 * Response model that extends BaseResponse with a WMPartener array named Parteneri.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Nomenclatoare
{
    public class SearchParteneriResponse : BaseResponse
    {
        public WMPartener[] Parteneri { get; set; }
    }
}
