/*
 * Response model that extends BaseResponse with a single WMCoduriArticol object rather than an
 * array.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Nomenclatoare
{
    public class CoduriArticolResponse : BaseResponse
    {
        public WMCoduriArticol CoduriArticol { get; set; }
    }
}
