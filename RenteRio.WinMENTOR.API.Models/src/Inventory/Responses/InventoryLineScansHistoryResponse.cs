/*
 * Carries an array of InventoriesLinesScanHistory entries back to a caller. The array constructor
 * stores the reference unchanged, and the error constructor leaves ScanHistories null and hands
 * the code and message to BaseResponse.
 */
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Base;


namespace RenteRio.WinMENTOR.API.Models.Inventory.Responses
{
    public class InventoryLineScansHistoryResponse : BaseResponse
    {
        [DataMember]
        public InventoriesLinesScanHistory[] ScanHistories;

        public InventoryLineScansHistoryResponse() { }

        public InventoryLineScansHistoryResponse(InventoriesLinesScanHistory[] scanHistories)
        {
            ScanHistories = scanHistories;
        }


        public InventoryLineScansHistoryResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }


}
