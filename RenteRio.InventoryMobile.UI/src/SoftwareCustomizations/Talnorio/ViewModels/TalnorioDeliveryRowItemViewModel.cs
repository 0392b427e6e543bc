/*
 * Defines the status scale of a customised delivery line and the line's view model. The accepted
 * quantity is the only input that raises notices. Setting it also announces the remaining
 * quantity, the secondary-unit accepted quantity and the status, since all three are computed from
 * it and from the ordered quantity. Secondary-unit values divide by the parity only when the
 * parity is positive; otherwise the quantity passes through unchanged.
 */
using System;
using System.Collections.ObjectModel;
using RenteRio.Essentials.MVVM.Base;

namespace RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.ViewModels
{
    /// <summary>
    /// Stage of a customised delivery line, from its accepted quantity against the ordered one.
    /// </summary>
    public enum TalnorioDeliveryLineStatus
    {
        NotStarted,
        InProgress,
        Completed,
        Exceeded
    }

    /// <summary>
    /// One line of a customised delivery. Quantities are kept in the main unit; the ...BaseOfParity
    /// values are in the secondary unit (divided by ParitateUmSecundara).
    /// </summary>
    public class TalnorioDeliveryRowItemViewModel : BaseViewModel
    {
        private decimal _quantityAccepted;
        private bool _isLastEditedItem;

        public int Cod { get; set; }
        public int CodComanda { get; set; }
        public int IdArticle { get; set; }
        public int IdArticleObject { get; set; }
        public string ArticleName { get; set; }
        public string ExternalCode { get; set; }
        public string InternalCode { get; set; }
        public decimal QuantityOrdered { get; set; }
        public int CodUmPrincipala { get; set; }
        public int CodUmSecundara { get; set; }
        public decimal ParitateUmSecundara { get; set; }
        public string UmPrincipala { get; set; }
        public string UmSecundara { get; set; }
        public DateTime DeliveryTime { get; set; }

        /// <summary>
        /// Read-only reference, so the collection itself is never swapped; bindings follow the adds
        /// and removes on this one instance.
        /// </summary>
        public ObservableCollection<TalnorioDeliverySerialRowViewModel> Serials { get; } = new ObservableCollection<TalnorioDeliverySerialRowViewModel>();

        public decimal QuantityAccepted
        {
            get => _quantityAccepted;
            set
            {
                SetObservedProperty(ref _quantityAccepted, value);
                OnPropertyChanged(nameof(QuantityAcceptedBaseOfParity));
                OnPropertyChanged(nameof(RemainingQuantity));
                OnPropertyChanged(nameof(Status));
            }
        }

        /// <summary>
        /// The delivery card template binds its border colour to this flag to mark the line edited
        /// last.
        /// </summary>
        public bool IsLastEditedItem { get => _isLastEditedItem; set => SetObservedProperty(ref _isLastEditedItem, value); }

        /// <summary>
        /// May go negative once more than the ordered quantity is accepted; for example, ordered 10
        /// and accepted 12 gives -2.
        /// </summary>
        public decimal RemainingQuantity => QuantityOrdered - QuantityAccepted;

        public decimal QuantityAcceptedBaseOfParity => ToSecondaryUnit(QuantityAccepted);

        /// <summary>
        /// QuantityOrdered and ParitateUmSecundara are plain properties without change notice, so
        /// this value is read only when a binding is made or refreshed.
        /// </summary>
        public decimal QuantityOrderedComanda => ToSecondaryUnit(QuantityOrdered);

        /// <summary>
        /// The checks run in order. With 10 ordered: 0 or a negative value gives NotStarted, 4
        /// gives InProgress, 10 gives Completed and 12 gives Exceeded.
        /// </summary>
        public TalnorioDeliveryLineStatus Status =>
            QuantityAccepted <= 0 ? TalnorioDeliveryLineStatus.NotStarted
            : QuantityAccepted < QuantityOrdered ? TalnorioDeliveryLineStatus.InProgress
            : QuantityAccepted == QuantityOrdered ? TalnorioDeliveryLineStatus.Completed
            : TalnorioDeliveryLineStatus.Exceeded;

        private decimal ToSecondaryUnit(decimal quantity)
        {
            // Dividing by a zero parity would throw, and a negative one would flip the sign, so
            // the quantity is then returned as is. For example, 24 with parity 12 gives 2, while
            // 24 with parity 0 gives 24.
            return ParitateUmSecundara > 0 ? quantity / ParitateUmSecundara : quantity;
        }
    }
}
