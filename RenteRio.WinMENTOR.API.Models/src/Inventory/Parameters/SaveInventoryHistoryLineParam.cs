/*
 * Records one inventory history line: the history and inventory-line Guids, a Quantity, and a
 * ScanDateTime kept as a string that is not parsed here.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Inventory.Parameters
{
    [DataContract]
    public class SaveInventoryHistoryLineParam
    {
        [DataMember]
        public Guid RecordGuidHistory { get; set; }

        [DataMember]
        public Guid InventoryLineGuid { get; set; }

        [DataMember]
        public string ScanDateTime { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }
    }
}
