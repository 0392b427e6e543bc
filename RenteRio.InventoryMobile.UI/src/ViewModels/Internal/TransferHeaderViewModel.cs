/*
 * Holds one transfer header's data for a list row: code, date, series and number, warehouse,
 * remarks and value. None of its properties raise change notifications.
 */
using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.Internal
{
    /// <summary>
    /// One transfer in the transfers list.
    /// </summary>
    public class TransferHeaderViewModel
    {
        public int Cod { get; set; }
        public DateTime Data { get; set; }
        public string Serie { get; set; }
        public long Numar { get; set; }
        public string Gestiune { get; set; }
        public string SimbolGestiune { get; set; }
        public int CodGestiune { get; set; }
        public string Obs { get; set; }
        public decimal Valoare { get; set; }
        public bool ShowValues { get; set; }
    }
}
