/*
 * Groups item view models that share one article and exposes live totals over them. Total quantity
 * and value are computed on every read from the current items, so they never go stale. The class
 * listens to each added item and stops listening to each removed one. When an item's quantity
 * changes, or the collection itself changes, it raises change notifications for both totals so
 * bound views re-read them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections.Specialized;
using System.ComponentModel;


namespace RenteRio.InventoryMobile.UI.ViewModels.Incoming
{
    public class NotaDePredareReadOnlyGroupedItemViewModel : ObservableCollection<NotaDePredareReadOnlyItemViewModel>, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises a notification only when the new value differs under the type's default equality
        /// comparer; an equal value leaves the field untouched and raises nothing.
        /// </summary>
        protected void SetObservedProperty<T>(ref T field,
                              T value,
                              [CallerMemberName] string propertyName = "")
        {
            if (EqualityComparer<T>.Default.Equals(field, value) == false)
            {
                field = value;
                OnPropertyChanged(propertyName);
            }
        }

        public int CodArticol { get; set; }
        public string CodInternArticol { get; set; }
        public string CodExternArticol { get; set; }
        public string ArticleName { get; set; }
        public string Um { get; set; }
        /// <summary>
        /// Summed afresh on each read, so an empty group gives 0; items with 2 and 3.5 give 5.5,
        /// and with Pret 10 the value is 55.
        /// </summary>
        public decimal CantitateTotala => this.Sum(x => x.Cantitate);
        public decimal Pret { get; set; }
        public decimal Valoare => CantitateTotala * Pret;
        public decimal? TVA { get; set; }
        public bool ShowValues { get; set; }

        public NotaDePredareReadOnlyItemViewModel GetNotaDePredareItemViewModel(Guid id)
        {
            // Returns the first item with a matching Id, or null when none matches.
            NotaDePredareReadOnlyItemViewModel item = this.Where(x => x.Id == id).FirstOrDefault();

            return item;
        }

        public bool ContainsNotaDePredareItemViewModel(Guid id)
        {
            NotaDePredareReadOnlyItemViewModel item = this.GetNotaDePredareItemViewModel(id);

            return item != null;
        }

        public NotaDePredareReadOnlyGroupedItemViewModel(List<NotaDePredareReadOnlyItemViewModel> items) : base(items)
        {
        }

        void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only quantity changes affect the totals, so other item property changes are ignored.
            if (e.PropertyName == nameof(NotaDePredareReadOnlyItemViewModel.Cantitate))
            {
                OnPropertyChanged(nameof(CantitateTotala));
                OnPropertyChanged(nameof(Valoare));
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // The base runs first so collection listeners see the change before the total
            // notifications.
            base.OnCollectionChanged(e);

            if (e.NewItems != null)
            {
                foreach (NotaDePredareReadOnlyItemViewModel item in e.NewItems)
                {
                    item.PropertyChanged += Item_PropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (NotaDePredareReadOnlyItemViewModel item in e.OldItems)
                {
                    item.PropertyChanged -= Item_PropertyChanged;
                }
            }

            // Raised on every collection change, removals included, because any change can alter
            // the sum.
            OnPropertyChanged(nameof(CantitateTotala));
            OnPropertyChanged(nameof(Valoare));
        }
    }
}
