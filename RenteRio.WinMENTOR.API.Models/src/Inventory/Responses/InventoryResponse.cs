/*
 * Same shape as InventoryMobileResponse but carries InventoryData. The data constructor sets
 * Inventory. The error constructor forwards the code and message to BaseResponse and leaves
 * Inventory null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Inventory.Responses
{
    [DataContract]
    public class InventoryResponse : BaseResponse
    {

        [DataMember]
        public InventoryData Inventory;

        public InventoryResponse() : base() { }

        public InventoryResponse(InventoryData inventory) : base() {
            this.Inventory = inventory;
        }

        public InventoryResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
