/*
 * Plain data holder for a handover note header, with its code, date, series and number, warehouse
 * name, symbol and code, remarks, total value and a ShowValues flag.
 */
using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.Incoming
{
    public class NotaDePredareHeaderViewModel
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
