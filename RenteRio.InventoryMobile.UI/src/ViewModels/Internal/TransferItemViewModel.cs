/*
 * Holds one transfer line for display and editing: the article, its unit, quantity and price, and
 * the details of the order line it came from. Quantity and price raise change notifications, and
 * each also notifies Valoare, so the computed value refreshes with them.
 */
using RenteRio.Essentials.MVVM.Base;
using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.Internal
{
    /// <summary>
    /// One line of a transfer: an article and its quantity, and the internal order line it comes
    /// from, when it comes from one (CODCOMANDA1).
    /// </summary>
    public class TransferItemViewModel : BaseViewModel
    {
        private decimal _cantitate;
        private decimal _pret;

        /// <summary>
        /// Each instance gets a new Guid when it is created, separate from Cod, and only this class
        /// can change it.
        /// </summary>
        public Guid Id { get; private set; } = Guid.NewGuid();

        public int Cod { get; set; }
        public int CodArticol { get; set; }
        public string CodInternArticol { get; set; }
        public string CodExternArticol { get; set; }
        public string Articol { get; set; }
        public int? CodUm { get; set; }
        public string UM { get; set; }

        public decimal Cantitate
        {
            get => _cantitate;
            set { SetObservedProperty(ref _cantitate, value); OnPropertyChanged(nameof(Valoare)); }
        }

        public decimal Pret
        {
            get => _pret;
            set { SetObservedProperty(ref _pret, value); OnPropertyChanged(nameof(Valoare)); }
        }

        /// <summary>
        /// Computed on every read, not stored; for example Cantitate 2.5 and Pret 4 give 10.
        /// </summary>
        public decimal Valoare => Cantitate * Pret;

        public bool ShowValues { get; set; }

        public int? CODCOMANDA1 { get; set; }
        public int? CodArticolCmd { get; set; }
        public string ArticolCmd { get; set; }
        public int? CodUMCmd { get; set; }
        public string UMCmd { get; set; }
        public DateTime? DataComanda { get; set; }
        public string SerieComanda { get; set; }
        public long? NumarComanda { get; set; }
        public int? CodComanda { get; set; }
        public string GestiuneComanda { get; set; }

        /// <summary>
        /// When NumarComanda is null the text is the placeholder "Cmd: - "; otherwise it shows
        /// series, number and the order date as dd.MM.yyyy, with the date part empty when
        /// DataComanda is null.
        /// </summary>
        public string DescriereComanda => NumarComanda == null ? "Cmd: - " : $"Cmd: {SerieComanda} {NumarComanda} din {DataComanda?.ToString("dd.MM.yyyy")}";
    }
}
