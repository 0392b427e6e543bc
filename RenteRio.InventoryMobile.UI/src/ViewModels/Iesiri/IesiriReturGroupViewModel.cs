using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri
{
    /// <summary>
    /// One line of the invoice being returned, with the return rows taken from it: one per
    /// warehouse the goods go back into.
    /// </summary>
    public class IesiriReturGroupViewModel : ObservableCollection<IesiriReturItemViewModel>
    {
        private bool _isLastEditedGroup;

        public Guid Id { get; } = Guid.NewGuid();
        public string IdArticol { get; set; }
        public string ArticleName { get; set; }
        public string InternalCode { get; set; }
        public string ExternalCode { get; set; }
        public string UM { get; set; }
        public decimal CantitateTotala { get; set; }
        public decimal Pret { get; set; }
        public decimal Discount { get; set; }
        public long CodLinie { get; set; }

        /// <summary>
        /// What can still be returned from the line.
        /// </summary>
        public decimal CantitateDisponibila => CantitateTotala - this.Sum(x => x.QuantityStorno);

        public bool IsLastEditedGroup
        {
            get => _isLastEditedGroup;
            set
            {
                _isLastEditedGroup = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsLastEditedGroup)));
            }
        }
    }
}
