/*
 * Holds one grouped article row for the Baza hierarchy, with a fixed CantitateMaxima and an
 * editable Cantitate. CantDiff is computed from those two values, and the Cantitate setter also
 * notifies CantDiff so that bound views refresh both values together.
 */
using RenteRio.Essentials.MVVM.Base;
using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza
{
    public class BonDeConsumBazaGroupedItemViewModel : BaseViewModel, IBonDeConsumBazaHierarchyItem
    {
        public Guid Id { get; private set; } = Guid.NewGuid();

        public int IdArticleObject { get; set; }
        public int CodItem { get; set; }
        public string CodInternArticol { get; set; }
        public string CodExternArticol { get; set; }

        public string ArticleName { get; set; }

        public string Um { get; set; }

        public decimal CantitateMaxima { get; set; }

        decimal _cantitate;
        public decimal Cantitate
        {
            get => _cantitate;
            set
            {
                SetObservedProperty(ref _cantitate, value, nameof(Cantitate));
                // CantDiff has no setter, so this call is what tells bindings it changed. For
                // example, with CantitateMaxima 10, setting Cantitate to 3 makes CantDiff 7.
                OnPropertyChanged(nameof(CantDiff));
            }
        }

        public decimal CantDiff => CantitateMaxima - Cantitate;
    }
}
