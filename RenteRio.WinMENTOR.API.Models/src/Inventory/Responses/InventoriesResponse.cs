/*
 * Wraps a list of InventoryHeader values for a data-contract reply. The list constructor keeps the
 * given reference, and the error constructor leaves Inventories null and forwards the code and
 * message to BaseResponse.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Base;


namespace RenteRio.WinMENTOR.API.Models.Inventory.Responses
{
    [DataContract]
    public class InventoriesResponse : BaseResponse
    {
        [DataMember]
        public List<InventoryHeader> Inventories;
        public InventoriesResponse() { }

        public InventoriesResponse(List<InventoryHeader> inventories)
        {
            Inventories = inventories;
        }
        public InventoriesResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
