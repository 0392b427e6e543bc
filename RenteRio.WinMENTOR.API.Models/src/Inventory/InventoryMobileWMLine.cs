/*
 * Pairs an article key with a barcode, which is the form an InventoryMobile carries its WMLines
 * entries in.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Inventory
{
    [DataContract]
    public class InventoryMobileWMLine
    {
        /// <summary>
        /// Fkey article
        /// </summary>
        [DataMember]
        public int FKeyArticle { get; set; }
        /// <summary>
        /// BarCode
        /// </summary>
        [DataMember]
        public string BarCode { get; set; }
    }
}
