using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RenteRio.MVVM.Models {
   public interface IBaseModel {
      int ID { get; }
      bool IsSelected { get; set; }
   }

   /// <summary>
   /// A bindable record: raises PropertyChanged for the properties set through SetObservedProperty.
   /// </summary>
   public class BaseModel : IBaseModel, INotifyPropertyChanged {
      public event PropertyChangedEventHandler PropertyChanged;

      public virtual int ID { get; set; }

      bool isSelected;
      public bool IsSelected {
         get { return isSelected; }
         set { SetObservedProperty(ref isSelected, value); }
      }

      protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
         PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }

      /// <summary>
      /// Stores the value and notifies when it differs from the one held; returns whether it did.
      /// </summary>
      protected bool SetObservedProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null) {
         if (EqualityComparer<T>.Default.Equals(field, value))
            return false;
         field = value;
         OnPropertyChanged(propertyName);
         return true;
      }
   }
}
