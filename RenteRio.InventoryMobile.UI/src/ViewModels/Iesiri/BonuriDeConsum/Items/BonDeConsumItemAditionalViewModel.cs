/*
 * Bindable BonDeConsum line with no order link: the same article, price and quantity fields as the
 * order-line variant, minus CodLinieCmd and the order fields. Only Cantitate and the two delivery
 * fields go through SetObservedProperty.
 */
using RenteRio.Essentials.MVVM.Base;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Items
{
    public class BonDeConsumItemAditionalViewModel : BaseViewModel
    {
        private string _gestiuneDeLivrare;
        public string GestiuneDeLivrare
        {
            get => _gestiuneDeLivrare;
            set => SetObservedProperty(ref _gestiuneDeLivrare, value);
        }

        private string _simbolGestiuneDeLivrare;
        public string SimbolGestiuneDeLivrare
        {
            get => _simbolGestiuneDeLivrare;
            set => SetObservedProperty(ref _simbolGestiuneDeLivrare, value);
        }

        public int CodArticol { get; set; }

        public string CodInternArticol { get; set; }

        public string CodExternArticol { get; set; }

        public string ArticleName { get; set; }

        public string Um { get; set; }

        public decimal Pret { get; set; }

        /// <summary>
        /// Derived on each read as Cantitate × Pret, so 3 × 1.5 gives 4.5; TVA, even when null,
        /// plays no part in it.
        /// </summary>
        public decimal Valoare { get { return this.Cantitate * this.Pret; } }

        public decimal? TVA { get; set; }

        public bool ShowValues { get; set; }

        private decimal _cantitate;
        public decimal Cantitate
        {
            get => _cantitate;
            set => SetObservedProperty(ref _cantitate, value);
        }
    }
}
