/*
 * One serial entry of a reception item; the two dates and LocationId are nullable, so absent
 * values stay null instead of defaulting.
 */
using System;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Receptions
{
    public class ReceptionItemSerialContract
    {
        public string Serial { get; set; }
        public decimal DocumentQuantity { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public DateTime? ProductionDate { get; set; }
        public int? LocationId { get; set; }
    }
}
