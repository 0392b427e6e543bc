using System;

namespace RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.ViewModels
{
    /// <summary>
    /// A serial (production date YYMMDD followed by the lot letter) delivered on an order line,
    /// with its quantity.
    /// </summary>
    public class TalnorioDeliverySerialRowViewModel
    {
        public string Serial { get; set; }

        public decimal Cantitate { get; set; }

        public DateTime? DataProductie { get; set; }
    }
}
