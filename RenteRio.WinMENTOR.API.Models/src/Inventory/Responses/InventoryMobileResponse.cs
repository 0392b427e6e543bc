/*
 * Wraps one InventoryMobile for a serialized reply. The error constructor passes a code and
 * message to BaseResponse and leaves Inventory null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Inventory.Responses
{
    [DataContract]
    public class InventoryMobileResponse : BaseResponse
    {

        /// <summary>
        /// This is a public field, not a property, but it is still serialized because it is marked
        /// DataMember.
        /// </summary>
        [DataMember]
        public InventoryMobile Inventory;

        public InventoryMobileResponse() : base() { }

        public InventoryMobileResponse(InventoryMobile inventory) : base()
        {
            this.Inventory = inventory;
        }

        public InventoryMobileResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
