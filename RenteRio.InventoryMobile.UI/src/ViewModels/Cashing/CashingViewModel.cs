/*
 * Holds one cashing line: a local index, a description, an amount and optional invoice data. Its
 * properties are plain auto-properties.
 */
using RenteRio.Essentials.MVVM.Base;
using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.Cashing
{
    public class CashingViewModel : BaseViewModel
    {
        public int IndexLocal { get; set; }
        public string Descriere { get; set; }
        public double Valoare { get; set; }

        /// <summary>
        /// These invoice fields are nullable, so a line can exist without any invoice details.
        /// </summary>
        public DateTime? DataFactura { get; set; }
        public string SerieFactura { get; set; }
        public int? NumarFactura { get; set; }
        public int? CodFactura { get; set; }
    }
}
