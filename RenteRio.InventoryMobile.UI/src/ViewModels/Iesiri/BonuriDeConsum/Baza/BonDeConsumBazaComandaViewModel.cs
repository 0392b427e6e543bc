/*
 * Holds the data of one order entry for the Baza hierarchy, with a fresh Guid per instance. Unlike
 * the other Baza item classes, it does not derive from BaseViewModel, so it raises no change
 * notifications of its own.
 */
using RenteRio.Essentials.MVVM.Base;
using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza
{
    public class BonDeConsumBazaComandaViewModel : IBonDeConsumBazaHierarchyItem
    {
        public Guid Id { get; private set; } = Guid.NewGuid();

        public int CodComanda { get; set; }
        public DateTime DataDocument { get; set; }
        public string SerieDocument { get; set; }
        public long NumarDocument { get; set; }
        public string Note { get; set; }
    }
}
