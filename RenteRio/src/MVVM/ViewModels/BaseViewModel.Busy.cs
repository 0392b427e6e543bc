using System;

namespace RenteRio.Essentials.MVVM.Base {
   /// <summary>
   /// What the view models of the pages use: a busy flag for the activity indicator, and disposal
   /// when their page leaves the navigation stack.
   /// </summary>
   public partial class BaseViewModel : IDisposable {
      bool isBusy;

      public bool IsBusy {
         get { return isBusy; }
         set { SetObservedProperty(ref isBusy, value); }
      }

      public void Dispose() {
         OnDispose();
         GC.SuppressFinalize(this);
      }

      protected virtual void OnDispose() { }
   }
}
