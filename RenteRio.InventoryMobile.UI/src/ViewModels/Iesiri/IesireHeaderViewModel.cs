/*
 * Carries one outgoing document header row (type, invoice kind, date, series, number, client,
 * delivery site, total, currency and an Operat flag) for display. All properties are plain
 * auto-properties with no change notification, so edits made after binding do not reach the UI.
 */
using System;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.WinMENTOR.Sdk.Common;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri
{
    public class IesireHeaderViewModel : BaseViewModel
    {
        public int Cod { get; set; }
        public TipDocIesire TipDoc { get; set; }
        public TipDocIesireFactura TipFactura { get; set; }
        public DateTime Data { get; set; }
        public string Serie { get; set; }
        public long Numar { get; set; }
        public string Client { get; set; }
        public string SediuLivrare { get; set; }
        public decimal Total { get; set; }
        public string Moneda { get; set; }
        public bool Operat { get; set; }

        public IesireHeaderViewModel()
        {
        }
    }
}
