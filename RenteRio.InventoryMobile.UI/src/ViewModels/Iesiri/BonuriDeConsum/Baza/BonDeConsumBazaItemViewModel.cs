/*
 * Describes one article line in the Baza hierarchy. It carries article codes, the delivery
 * gestiune, a quantity, a maximum and a recipe quantity. The display fields (gestiune, symbol,
 * quantity, CodProdMat, ArticleName, UM) route through SetObservedProperty from BaseViewModel.
 * CodItem, CantitateMaxima, CantitateReteta and the article codes are plain properties that raise
 * nothing when assigned. Each instance gets its own Guid Id when it is created.
 */
using RenteRio.Essentials.MVVM.Base;
using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza
{
    public class BonDeConsumBazaItemViewModel : BaseViewModel, IBonDeConsumBazaHierarchyItem
    {
        public Guid Id { get; private set; } = Guid.NewGuid();

        public int CodItem { get; set; }

        /// <summary>
        /// With internal set, only code in the same assembly can assign the article codes, while
        /// bindings can still read them.
        /// </summary>
        public string CodInternArticol { get; internal set; }

        string _gestiuneDeLivrare;
        public string GestiuneDeLivrare
        {
            get => _gestiuneDeLivrare;
            set
            {
                SetObservedProperty(ref _gestiuneDeLivrare, value, nameof(GestiuneDeLivrare));
            }
        }

        string _simbolGestiuneDeLivrare;
        public string SimbolGestiuneDeLivrare
        {
            get => _simbolGestiuneDeLivrare;
            set
            {
                SetObservedProperty(ref _simbolGestiuneDeLivrare, value, nameof(SimbolGestiuneDeLivrare));
            }
        }

        decimal _cantitate;
        public decimal Cantitate
        {
            get => _cantitate;
            set
            {
                SetObservedProperty(ref _cantitate, value, nameof(Cantitate));
            }
        }

        public decimal CantitateMaxima { get; set; }
        public decimal CantitateReteta { get; set; }

        int _codMat;
        /// <summary>
        /// The backing field is _codMat, but the notification carries the name CodProdMat, which is
        /// the name bindings listen for.
        /// </summary>
        public int CodProdMat { 
            get => _codMat;
            set
            {
                SetObservedProperty(ref _codMat, value, nameof(CodProdMat));
            }
        }

        string _descriere;
        /// <summary>
        /// Backed by _descriere but notified as ArticleName, so the field name and the property
        /// name differ.
        /// </summary>
        public string ArticleName { 
            get => _descriere;
            set
            {
                SetObservedProperty(ref _descriere, value, nameof(ArticleName));
            } 
        }

        string _um;
        public string UM { 
            get=> _um;
            set
            {
                SetObservedProperty(ref _um, value, nameof(UM));
            }
        }

        public string CodExternArticol { get; internal set; }

        /// <summary>
        /// Typed as object, so the compiler does not restrict what is stored here, unlike the
        /// string-typed codes above.
        /// </summary>
        public object CodArticol { get; internal set; }
    }
}
