/*
 * Represents one read-only line of the slip: its quantity and the optional order (Cmd) it came
 * from. Every setter goes through SetObservedProperty. The setters of UMCmd, NumarComanda and
 * DataComanda also notify DescriereComanda, the computed order text that bound views show. Each
 * instance gets its own Guid Id, which the screen view model uses to find a tapped line across all
 * groups.
 */
using RenteRio.Essentials.MVVM.Base;

using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.ReadOnly
{
    public class BonDeConsumReadOnlyItemViewModel : BaseViewModel
    {
        /// <summary>
        /// Generated at construction; the private setter keeps it fixed from outside, so lookups by
        /// Id stay stable for the life of the line.
        /// </summary>
        public Guid Id { get; private set; } = Guid.NewGuid();

        decimal _cantitate;
        /// <summary>
        /// The parent BonDeConsumReadOnlyGroupedItemViewModel listens for the Cantitate
        /// notification to refresh CantitateTotala and Valoare.
        /// </summary>
        public decimal Cantitate
        {
            get => _cantitate;
            set
            {
                SetObservedProperty(ref _cantitate, value, nameof(Cantitate));
            }
        }

        int? _codLinieCmd;
        /// <summary>
        /// The screen view model fills this from the slip line's CodArticolCmd.
        /// </summary>
        public int? CodLinieCmd
        {
            get => _codLinieCmd;
            set
            {
                SetObservedProperty(ref _codLinieCmd, value, nameof(CodLinieCmd));
            }
        }

        string _articolCmd;
        public string ArticolCmd
        {
            get => _articolCmd;
            set
            {
                SetObservedProperty(ref _articolCmd, value, nameof(ArticolCmd));
            }
        }

        string _umCmd;
        public string UMCmd
        {
            get => _umCmd;
            set
            {
                SetObservedProperty(ref _umCmd, value, nameof(UMCmd));
                OnPropertyChanged(nameof(DescriereComanda));
            }
        }

        string _gestiuneComanda;
        public string GestiuneComanda
        {
            get => _gestiuneComanda;
            set
            {
                SetObservedProperty(ref _gestiuneComanda, value, nameof(GestiuneComanda));
            }
        }

        string _serieComanda;
        public string SerieComanda
        {
            get => _serieComanda;
            set
            {
                SetObservedProperty(ref _serieComanda, value, nameof(SerieComanda));
            }
        }

        int? _numarComanda;
        public int? NumarComanda
        {
            get => _numarComanda;
            set
            {
                SetObservedProperty(ref _numarComanda, value, nameof(NumarComanda));
                OnPropertyChanged(nameof(DescriereComanda));
            }
        }

        DateTime? _dataComanda;
        public DateTime? DataComanda
        {
            get => _dataComanda; set
            {
                SetObservedProperty(ref _dataComanda, value, nameof(DataComanda));
                OnPropertyChanged(nameof(DescriereComanda));
            }
        }

        /// <summary>
        /// The branch is chosen by NumarComanda alone. With SerieComanda "AB" and NumarComanda 12,
        /// the text is "Cmd: AB 12 din " followed by the date as dd.MM.yyyy, and a null DataComanda
        /// leaves that tail empty. With a null NumarComanda the text is "Cmd: - " whatever the
        /// other fields hold.
        /// </summary>
        public string DescriereComanda => NumarComanda != null ?
            $"Cmd: {SerieComanda} {NumarComanda} din {DataComanda?.ToString("dd.MM.yyyy")}" :
            $"Cmd: - ";
    }

}
