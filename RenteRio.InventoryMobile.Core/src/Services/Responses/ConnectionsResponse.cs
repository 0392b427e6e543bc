/*
 * Response model that extends BaseResponse with an array of Connection entries named Connections.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses
{
    public class ConnectionsResponse : BaseResponse
    {
        public Connection[] Connections { get; set; }
    }
}
