/*
 * Response model that adds a single OutDocumentContract, Document, to the fields inherited from
 * BaseResponse.
 */
using RenteRio.InventoryMobile.Core.Contracts.OutDocuments;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Deliveries
{
    public class WMComandaDocumentIesireResponse : BaseResponse
    {
        public OutDocumentContract Document { get; set; }
    }
}
