/*
 * Represents one read-only line of a delivery note, with its quantity and the order line it came
 * from. DescriereComanda is a computed order caption. The UMCmd, NumarComanda and DataComanda
 * setters also raise a change notification for DescriereComanda, so a bound caption refreshes when
 * those three values change.
 */
using RenteRio.Essentials.MVVM.Base;
using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.Incoming
{
    public class NotaDePredareReadOnlyItemViewModel : BaseViewModel
    {
        private decimal _cantitate;
        private int? _codLinieCmd;
        private string _articolCmd;
        private string _umCmd;
        private string _gestiuneComanda;
        private string _serieComanda;
        private int? _numarComanda;
        private DateTime? _dataComanda;

        /// <summary>
        /// Each instance gets a new Guid when it is created. The private setter means outside code
        /// cannot change it, so it can tell apart lines whose other values are equal.
        /// </summary>
        public Guid Id { get; private set; } = Guid.NewGuid();

        public decimal Cantitate { get => _cantitate; set => SetObservedProperty(ref _cantitate, value); }

        public int? CodLinieCmd { get => _codLinieCmd; set => SetObservedProperty(ref _codLinieCmd, value); }

        public string ArticolCmd { get => _articolCmd; set => SetObservedProperty(ref _articolCmd, value); }

        public string UMCmd { get => _umCmd; set { SetObservedProperty(ref _umCmd, value); OnPropertyChanged(nameof(DescriereComanda)); } }

        public string GestiuneComanda { get => _gestiuneComanda; set => SetObservedProperty(ref _gestiuneComanda, value); }

        public string SerieComanda { get => _serieComanda; set => SetObservedProperty(ref _serieComanda, value); }

        public int? NumarComanda { get => _numarComanda; set { SetObservedProperty(ref _numarComanda, value); OnPropertyChanged(nameof(DescriereComanda)); } }

        public DateTime? DataComanda { get => _dataComanda; set { SetObservedProperty(ref _dataComanda, value); OnPropertyChanged(nameof(DescriereComanda)); } }

        /// <summary>
        /// When NumarComanda is null the caption is the fixed placeholder, whatever the other
        /// values are. For example, series "A", number 12 and date 5 March of a year give "Cmd: A
        /// 12 din 05.03.yyyy" with the year filled in. A null DataComanda leaves the text after
        /// "din" empty.
        /// </summary>
        public string DescriereComanda => NumarComanda == null ? "Cmd: - " : $"Cmd: {SerieComanda} {NumarComanda} din {DataComanda?.ToString("dd.MM.yyyy")}";
    }
}
