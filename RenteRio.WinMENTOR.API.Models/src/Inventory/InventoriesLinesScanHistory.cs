/*
 * Serializable record of one scan of an inventory line, holding the record stamps, the scan time,
 * an optional scan device, the counted quantity, and user and device names sent alongside the
 * numeric keys.
 */
using System;
using System.Runtime.Serialization;
namespace RenteRio.WinMENTOR.API.Models.Inventory
{
    [DataContract]
    public class InventoriesLinesScanHistory
    {
        [DataMember]
        public global::System.Guid Record_Guid { get; set; }
        [DataMember]
        public global::System.DateTime Record_InsertDateTime { get; set; }
        [DataMember]
        public int Record_FKeyInsertUser { get; set; }
        [DataMember]
        public int Record_FKeyLastUpdateUser { get; set; }
        [DataMember]
        public int ID { get; set; }
        /// <summary>
        /// Nullable, so a scan history entry can be sent without any device key.
        /// </summary>
        [DataMember]
        public Nullable<int> FKeyScanDevice { get; set; }
        [DataMember]
        public global::System.DateTime ScanDateTime { get; set; }
        [DataMember]
        public decimal Quantity { get; set; }
        [DataMember]
        public string UserInsert { get; set; }
        [DataMember]
        public string UserUpdate { get; set; }
        [DataMember]
        public string Device { get; set; }

    }
}
