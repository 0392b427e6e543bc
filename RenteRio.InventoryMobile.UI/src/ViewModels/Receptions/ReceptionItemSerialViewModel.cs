using System;
using RenteRio.Essentials.MVVM.Base;

namespace RenteRio.InventoryMobile.UI.ViewModels.Receptions
{
    /// <summary>
    /// One serial (or package) of a reception line, with its quantity and dates.
    /// </summary>
    public class ReceptionItemSerialViewModel : BaseViewModel
    {
        public string Serial { get; set; }

        public decimal Quantity { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public DateTime? ProductionDate { get; set; }

        public int? LocationId { get; set; }

        public bool UseDataExpirare { get; set; }
    }
}
