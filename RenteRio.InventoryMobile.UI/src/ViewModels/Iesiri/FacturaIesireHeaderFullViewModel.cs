/*
 * Holds one outgoing invoice header for binding: document type, series, number, dates, amounts,
 * VAT-on-collection flag, location and partner keys, client details and remaining amount to pay.
 * Every field is a plain auto-property that raises no change notification, except Selected, so the
 * UI sees changes to Selected alone after binding.
 */
using System;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.WinMENTOR.Sdk.Common;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri
{
    public class FacturaIesireHeaderFullViewModel : BaseViewModel
    {
        private bool _Selected;

        public int Cod { get; set; }
        public TipDocIesireFactura TipDocIesireFactura { get; set; }
        public string SerieFactura { get; set; }
        public DateTime DataDocument { get; set; }
        public int NumarFactura { get; set; }
        public int NumarAviz { get; set; }
        public decimal Valoare { get; set; }
        public decimal Tva { get; set; }
        public decimal Total { get; set; }
        public string Observatii { get; set; }
        public DateTime Termen { get; set; }
        public bool TVALaIncasare { get; set; }
        public int FkeyLocatie { get; set; }
        public int FKPartener { get; set; }
        public string Client { get; set; }
        public string Adresa { get; set; }
        public decimal RestDePlata { get; set; }
        /// <summary>
        /// Selected goes through SetObservedProperty, so a bound checkbox or selection marker
        /// refreshes when it is toggled. The other properties are only read at bind time.
        /// </summary>
        public bool Selected { get => _Selected; set => SetObservedProperty(ref _Selected, value); }

        public FacturaIesireHeaderFullViewModel()
        {

        }
    }
}
