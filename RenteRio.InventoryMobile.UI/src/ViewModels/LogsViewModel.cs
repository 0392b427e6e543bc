/*
 * Exposes the diagnostics singleton's log entries; Items reads the array on every get and keeps no
 * copy here.
 */
using RenteRio.Diagnostics.Abstraction.Models;
using RenteRio.Diagnostics.XF;
using RenteRio.Essentials.MVVM.Base;

namespace RenteRio.InventoryMobile.UI.ViewModels.Home
{
    class LogsViewModel : BaseViewModel
    {
        public LogItem[] Items
        {
            get => RenteRio.Diagnostics.XF.Diagnostics.Instance.LogIntems;
        }
    }
}
