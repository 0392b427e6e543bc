/*
 * Bindable BonDeConsum line tied to one order line through CodLinieCmd, carrying ArticolCmd,
 * UMCmd, GestiuneComanda and CantitateComanda beside its own article, price and quantity. Only
 * Cantitate and the two delivery fields go through SetObservedProperty; the rest are plain
 * auto-properties.
 */
using RenteRio.Essentials.MVVM.Base;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Items
{
    public class BonDeConsumItemAditionalLinieComandaViewModel : BaseViewModel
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

        public int CodLinieCmd { get; set; }

        public int CodArticol { get; set; }

        public string CodInternArticol { get; set; }

        public string CodExternArticol { get; set; }

        public string ArticleName { get; set; }

        public string Um { get; set; }

        public decimal Pret { get; set; }

        /// <summary>
        /// Recomputed on every read: Cantitate 2.5 and Pret 4 give 10. It raises no change of its
        /// own, so a binding updates only when it reads again.
        /// </summary>
        public decimal Valoare { get { return this.Cantitate * this.Pret; } }

        public bool ShowValues { get; set; }

        public decimal? TVA { get; set; }

        private decimal _cantitate;
        public decimal Cantitate
        {
            get => _cantitate;
            set => SetObservedProperty(ref _cantitate, value);
        }

        public string ArticolCmd { get; set; }

        public string UMCmd { get; set; }

        public string GestiuneComanda { get; set; }

        public decimal CantitateComanda { get; set; }
    }
}
