/*
 * An outgoing document header with its lines. Items is not initialised and stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace RenteRio.InventoryMobile.Core.Contracts.OutDocuments
{
    public class OutDocumentContract : OutDocumentHeaderContract
    {
        public List<OutDocumentLineContract> Items { get; set; }
    }
}
