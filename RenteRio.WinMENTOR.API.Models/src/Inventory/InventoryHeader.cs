using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Inventory
{
    /// <summary>
    /// Summary of an inventory document, used for listings.
    /// </summary>
    [DataContract]
    public class InventoryHeader
    {
        /// <summary>
        /// Unique Id of the Inventory
        /// </summary>
        [DataMember]
        public int ID { get; set; }
        /// <summary>
        /// Date
        /// </summary>
        [DataMember]
        public DateTime InventoryDate { get; set; }
        /// <summary>
        /// Number (serial)
        /// </summary>
        [DataMember]
        public int Number { get; set; }
        /// <summary>
        /// Id of User who created the Inventory
        /// </summary>
        [DataMember]
        public int IdUser { get; set; }
        /// <summary>
        /// User who created the Inventory
        /// </summary>
        [DataMember]
        public string User { get; set; }
        /// <summary>
        /// Id of the Administration associated with that inventory
        /// </summary>
        [DataMember]
        public int IdArticlesAdministration { get; set; }
        /// <summary>
        /// Administration associated with that inventory
        /// </summary>
        [DataMember]
        public string ArticlesAdministration { get; set; }
        /// <summary>
        /// Inventory notes
        /// </summary>
        [DataMember]
        public string Notes { get; set; }
        /// <summary>
        /// If the inventory is closed
        /// </summary>
        [DataMember]
        public bool Closed { get; set; }
        /// <summary>
        /// If the Inventory is deleted
        /// </summary>
        [DataMember]
        public bool Deleted { get; set; }
        /// <summary>
        /// Factory that copies every argument straight into a new header, with no checks.
        /// </summary>
        public static InventoryHeader GetInventory(int id, DateTime inventoryDate, int number, int idUser, string user, int idArticlesAdministration, string articlesAdministration, string notes, bool closed, bool deleted)
        {
            return new InventoryHeader()
            {
                ID = id,
                InventoryDate = inventoryDate,
                Number = number,
                IdUser = idUser,
                User = user,
                IdArticlesAdministration = idArticlesAdministration,
                ArticlesAdministration = articlesAdministration,
                Notes = notes,
                Closed = closed,
                Deleted = deleted
            };
        }
    }
}
