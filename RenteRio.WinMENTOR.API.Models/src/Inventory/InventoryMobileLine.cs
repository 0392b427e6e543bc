using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Inventory
{
    /// <summary>
    /// A line scanned on a mobile device, with its history of individual scans.
    /// </summary>
    [DataContract]
    public class InventoryMobileLine
    {
        /// <summary>
        /// Inventory line unique Id
        /// </summary>
        [DataMember]
        public int ID_InventoriesLines { get; set; }
        /// <summary>
        /// Record GUID
        /// </summary>
        [DataMember]
        public Guid RecordGuid { get; set; }
        /// <summary>
        /// Foreign key to articles administrations
        /// </summary>
        [DataMember]
        public int? FKeyArticlesAdministrations { get; set; }
        /// <summary>
        /// Foreign key to accounting types
        /// </summary>
        [DataMember]
        public int? FKeyAccountingTypes { get; set; }
        /// <summary>
        /// Fkey article
        /// </summary>  
        [DataMember]
        public int? FKeyArticle { get; set; }
        /// <summary>
        /// Scanned barcode
        /// </summary>
        [DataMember]
        public string BarCode { get; set; }
        /// <summary>
        /// Valid line
        /// </summary>
        [DataMember]
        public bool Valid { get; set; }
        /// <summary>
        /// Notes
        /// </summary>
        [DataMember]
        public string Note { get; set; }
        /// <summary>
        /// scan history list
        /// </summary>
        [DataMember]
        public List<InventoryMobileScanHistory> ScanHistory { get; set; }
    }
}
