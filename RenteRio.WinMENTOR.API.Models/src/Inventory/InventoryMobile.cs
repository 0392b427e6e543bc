using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Inventory
{
    /// <summary>
    /// An inventory as sent from a mobile device: the header fields plus two kinds of lines.
    /// </summary>
    [DataContract]
    public class InventoryMobile
    {
        /// <summary>
        /// Mobile inventory unique Id
        /// </summary>
        [DataMember]
        public int ID_Inventories { get; set; }
        /// <summary>
        /// Foreign key to articles administrations
        /// </summary>
        [DataMember]
        public int FKeyArticlesAdministrations { get; set; }
        /// <summary>
        /// Date
        /// </summary>
        [DataMember]
        public DateTime InventoryDate { get; set; }
        /// <summary>
        /// Number
        /// </summary>
        [DataMember]
        public int Number { get; set; }
        /// <summary>
        /// Lines sent from mobile phon
        /// </summary>
        [DataMember]
        public InventoryMobileLine[] Lines { get; set; }
        /// <summary>
        /// Lines sent from mobile phon
        /// </summary>
        [DataMember]
        public InventoryMobileWMLine[] WMLines { get; set; }
    }
}
