/*
 * Describes an inventory header for lists: date and number, user, article administration, notes
 * and a Closed flag. Its text form is the short date, a slash and the number, with no time of day.
 */
using RenteRio.MVVM.Models;
using System;

namespace RenteRio.InventoryMobile.Core.Contracts.Inventar
{
    public class InventoryHeader : BaseModel
    {
        public DateTime InventoryDate { get; set; }
        public int Number { get; set; }
        public int IdUser { get; set; }
        public string User { get; set; }
        public int IdArticlesAdministration { get; set; }
        public string ArticlesAdministration { get; set; }
        public string Notes { get; set; }
        public bool Closed { get; set; }
        public override string ToString()
        {
            return $"{InventoryDate.Date.ToShortDateString()} / {Number}";
        }
    }
}
