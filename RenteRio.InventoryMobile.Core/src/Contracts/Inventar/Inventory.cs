/*
 * Holds one inventory with its article barcode lines in WMLines and its scanned item lines in
 * Lines, and both lists start empty rather than null. ID is a read-only alias of ID_Inventories.
 */
using RenteRio.MVVM.Models;
using System;
using System.Collections.Generic;

namespace RenteRio.InventoryMobile.Core.Contracts.Inventar
{
    public class Inventory : BaseModel
    {
        public override int ID { get => ID_Inventories; }
        public int ID_Inventories { get; set; }
        public int FKeyArticlesAdministrations { get; set; }
        public DateTime InventoryDate { get; set; }
        public int Number { get; set; }
        public override string ToString()
        {
            // Only the date part is shown, in the current culture's short format, so the time of
            // day never appears. A number of 5 gives the date, a dash and 5.
            return $"{InventoryDate.Date.ToShortDateString()}-{Number}";
        }

        public List<InventoryWMLine> WMLines { get; set; } = new List<InventoryWMLine>();
        public List<InventoryItem> Lines { get; set; } = new List<InventoryItem>();
    }
}
