/*
 * Groups the read-only lines of one article. The class is itself the observable collection of
 * BonDeConsumReadOnlyItemViewModel lines and also carries the group's header data. CantitateTotala
 * sums the children's quantities and Valoare multiplies that sum by Pret; both are computed on
 * each read. OnCollectionChanged subscribes to each added child's PropertyChanged and unsubscribes
 * removed ones. Both collection changes and child Cantitate changes then raise notifications for
 * the two totals, which keeps bound views current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;

using System.Collections.Specialized;
using System.Runtime.CompilerServices;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.ReadOnly
{
    public class BonDeConsumReadOnlyGroupedItemViewModel : ObservableCollection<BonDeConsumReadOnlyItemViewModel>, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called with explicit nameof values throughout this class, so the CallerMemberName
        /// default is not relied on here.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Assigns and notifies only when the value differs under the default equality comparer, so
        /// setting the same value again raises nothing.
        /// </summary>
        protected void SetObservedProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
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
        /// Iterates the children on every read; an empty group gives 0.
        /// </summary>
        public decimal CantitateTotala => this.Sum(x => x.Cantitate);

        public decimal Pret { get; set; }


        /// <summary>
        /// For example, lines of 2 and 3 with Pret 4.5 give CantitateTotala 5 and Valoare 22.5.
        /// </summary>
        public decimal Valoare => CantitateTotala * Pret;
        public decimal? TVA { get; set; }

        public bool ShowValues { get; set; }

        /// <summary>
        /// Linear scan by Id; returns null when no child has that Id.
        /// </summary>
        public BonDeConsumReadOnlyItemViewModel GetBonDeConsumItemViewModel(Guid id)
        {
            return this.Where(x => x.Id == id).FirstOrDefault();
        }

        public bool ContainsBonDeConsumItemViewModel(Guid id)
        {
            return GetBonDeConsumItemViewModel(id) != null;
        }


        /// <summary>
        /// Elements passed here are copied in without raising CollectionChanged, so they get no
        /// PropertyChanged subscription. BonDeConsumReadOnlyViewModel passes an empty list and adds
        /// lines afterwards through Add, which does subscribe them.
        /// </summary>
        public BonDeConsumReadOnlyGroupedItemViewModel(List<BonDeConsumReadOnlyItemViewModel> items) : base(items)
        {

        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Cantitate matters, because the two totals depend on nothing else in a child.
            // The string must match the name the child notifies with.
            if (e.PropertyName == "Cantitate")
            {
                OnPropertyChanged(nameof(CantitateTotala));
                OnPropertyChanged(nameof(Valoare));
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);

            // NewItems is null for pure removals. Each added line is hooked so that its quantity
            // edits reach this group's totals.
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    ((BonDeConsumReadOnlyItemViewModel)item).PropertyChanged += Item_PropertyChanged;
                }
            }

            // Removed or replaced lines are unhooked, so they stop refreshing this group's totals
            // once they leave it.
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    ((BonDeConsumReadOnlyItemViewModel)item).PropertyChanged -= Item_PropertyChanged; 
                }
            }

            // Raised after every collection change, because adding or removing a line changes both
            // totals.
            OnPropertyChanged(nameof(CantitateTotala));
            OnPropertyChanged(nameof(Valoare));
        }
    }
}
