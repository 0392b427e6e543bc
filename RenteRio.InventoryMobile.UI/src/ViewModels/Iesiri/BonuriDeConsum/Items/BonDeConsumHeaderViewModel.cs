/*
 * Plain data holder for a BonDeConsum header: auto-properties only, with no change notification
 * and no logic, so bindings see the values present when they read them.
 */
using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Items
{
    public class BonDeConsumHeaderViewModel
    {
        public int Cod { get; set; }
        public DateTime Data { get; set; }
        public string Serie { get; set; }
        public int Numar { get; set; }
        public string Gestiune { get; set; }
        public string SimbolGestiune { get; set; }
        public int CodGestiune { get; set; }
        public string Obs { get; set; }
        public decimal Valoare { get; set; }
        public bool ShowValues { get; set; }
    }
}
