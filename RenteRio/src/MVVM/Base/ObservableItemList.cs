using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace RenteRio.MVVM.Base {
   /// <summary>
   /// An observable collection that can take many items with a single change notification and
   /// tells whether it is being refilled.
   /// </summary>
   public class ObservableItemList<T> : ObservableCollection<T> {
      bool isRefreshing;

      public bool IsRefreshing {
         get { return isRefreshing; }
         set {
            if (isRefreshing == value)
               return;
            isRefreshing = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsRefreshing)));
         }
      }

      /// <summary>
      /// Adds the items, then notifies once that the list was reset.
      /// </summary>
      public void AddRange(IEnumerable<T> items) {
         foreach (var item in items)
            Items.Add(item);
         OnCollectionChanged();
      }

      /// <summary>
      /// Tells bound views to read the whole list again.
      /// </summary>
      public void OnCollectionChanged() {
         OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
         OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
         OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
      }
   }
}
