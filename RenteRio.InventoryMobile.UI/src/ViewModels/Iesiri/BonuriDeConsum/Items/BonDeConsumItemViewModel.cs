/*
 * Bindable BonDeConsum line whose order link is optional: the order number, date and line code are
 * nullable, and DescriereComanda renders either a placeholder or the order's series, number and
 * date. Every field goes through SetObservedProperty. DescriereComanda is computed and has no
 * backing field, so the UMCmd, NumarComanda and DataComanda setters raise its change themselves.
 */
using RenteRio.Essentials.MVVM.Base;
using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Items
{
    public class BonDeConsumItemViewModel : BaseViewModel
    {
        /// <summary>
        /// Assigned once per instance and independent of the line's data, so lines with identical
        /// content still differ by Id.
        /// </summary>
        public Guid Id { get; private set; } = Guid.NewGuid();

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

        private decimal _cantitate;
        public decimal Cantitate
        {
            get => _cantitate;
            set => SetObservedProperty(ref _cantitate, value);
        }

        private int? _codLinieCmd;
        /// <summary>
        /// Nullable here, unlike CodLinieCmd on the order-line variant.
        /// </summary>
        public int? CodLinieCmd 
        {
            get => _codLinieCmd;
            set => SetObservedProperty(ref _codLinieCmd, value);
        }

        private string _articolCmd;
        public string ArticolCmd 
        {
            get => _articolCmd;
            set => SetObservedProperty(ref _articolCmd, value);
        }

        private string _umCmd;
        public string UMCmd 
        {
            get => _umCmd;
            set
            {
                SetObservedProperty(ref _umCmd, value);
                OnPropertyChanged("DescriereComanda");
            }
        }

        private string _gestiuneComanda;
        public string GestiuneComanda 
        {
            get => _gestiuneComanda;
            set => SetObservedProperty(ref _gestiuneComanda, value);
        }

        private string _serieComanda;
        public string SerieComanda 
        {
            get => _serieComanda;
            set => SetObservedProperty(ref _serieComanda, value);
        }

        private int? _numarComanda;
        public int? NumarComanda 
        {
            get => _numarComanda;
            set
            {
                SetObservedProperty(ref _numarComanda, value);
                // NumarComanda decides between the placeholder and the full caption, so its change
                // is raised for the caption too.
                OnPropertyChanged("DescriereComanda");
            }
        }

        private DateTime? _dataComanda;
        public DateTime? DataComanda 
        {
            get => _dataComanda;
            set
            {
                SetObservedProperty(ref _dataComanda, value);
                OnPropertyChanged("DescriereComanda");
            }
        }

        /// <summary>
        /// NumarComanda alone picks the branch: null gives "Cmd: - " even when a series or date is
        /// set. Otherwise, with series A, number 12 and no date, the ?. yields null and the result
        /// is "Cmd: A 12 din "; a null SerieComanda likewise leaves an empty slot.
        /// </summary>
        public string DescriereComanda 
        { 
            get
            {
                return 
                    NumarComanda == null ? 
                    $"Cmd: - " :
                    $"Cmd: {SerieComanda} {NumarComanda} din {DataComanda?.ToString("dd.MM.yyyy")}";
            } 
        }
    }
}
