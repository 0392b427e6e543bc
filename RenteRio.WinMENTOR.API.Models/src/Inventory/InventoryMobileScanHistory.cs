using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Inventory
{
    /// <summary>
    /// A single scan taken on a device, with when, who and how much.
    /// </summary>
    [DataContract]
    public class InventoryMobileScanHistory
    {
        /// <summary>
        /// Scan date
        /// </summary>
        [DataMember]
        public DateTime ScanDateTime { get; set; }
        /// <summary>
        /// Scanned by
        /// </summary>
        [DataMember]
        public string UserName { get; set; }
        /// <summary>
        /// quantity
        /// </summary>
        [DataMember]
        public decimal Quantity { get; set; }

        /// <summary>
        /// Record Guid
        /// </summary>
        [DataMember]
        public Guid RecordGuid { get; set; }
    }
}
