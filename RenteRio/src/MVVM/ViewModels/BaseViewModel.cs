/*
 * Gives view models a shared load cycle and error state. RefreshData runs OnLoadDataBegin,
 * LoadDataAsync and OnLoadDataCompleted in that order, and Success, ErrorCode and ErrorMessage
 * hold the outcome of the last load or parsed response. BaseViewModelList uses the begin and end
 * steps to clear and then announce its observable Items list, and tracks one selected item through
 * each item's IsSelected flag.
 */
using RenteRio.MVVM.Base;
using RenteRio.MVVM.Models;
using RenteRio.Network;
using RenteRio.Network.Models;
using System;
using System.Threading.Tasks;
using RenteRio.Essentials.MVVM.Base;

namespace RenteRio.Essentials.MVVM.Base {
   public partial class BaseViewModel : BaseModel {
      public bool Success { get; protected set; }
      public int ErrorCode { get; protected set; }
      public string ErrorMessage { get; protected set; }

      /// <summary>
      /// The HTTP status is recorded first. The body is read as a BaseResponse only when the
      /// transport succeeded and useBaseResponse is set, and its own error then overrides the
      /// status. Example: HTTP 200 with a body reporting Success false and ErrorCode 5 ends with
      /// Success false, ErrorCode 5 and the body's message.
      /// </summary>
      public void ParseResponse(ResponseMessage res, bool useBaseResponse = true) {
         SetError(res.StatusCode, res.ReasonPhrase, res.IsSuccessStatusCode);

         if (useBaseResponse && res.IsSuccessStatusCode) {
            var response = (BaseResponse)res.GetObject(typeof(BaseResponse));
            if (!response.Success)
               SetError(response.ErrorCode, response.ErrorMessage);
         }
      }

      protected void SetError(int errorCode, string errorMessage, bool success = false) {
         ErrorCode = errorCode;
         ErrorMessage = errorMessage;
         Success = success;
      }

      protected void SetError(Exception ex) {
         SetError(-1, ex.Message);
      }

      /// <summary>
      /// Exceptions from the load become ErrorCode -1 and are not rethrown, so OnLoadDataCompleted
      /// runs on every path. A load that returns false without calling SetError keeps the previous
      /// error values.
      /// </summary>
      public virtual async Task<bool> RefreshData() {
         OnLoadDataBegin();

         try {
            Success = await LoadDataAsync();
            if (Success) {
               ErrorCode = 0;
               ErrorMessage = String.Empty;
            }
         } catch (Exception ex) {
            SetError(ex);
         }

         OnLoadDataCompleted();
         return Success;
      }

      protected virtual void OnLoadDataBegin() { }

      /// <summary>
      /// Returns false by default, so a subclass must override this or LoadDataAsync for
      /// RefreshData to report success.
      /// </summary>
      protected virtual Boolean LoadData() { return false; }
      protected virtual async Task<bool> LoadDataAsync() {
         return LoadData();
      }

      protected virtual void OnLoadDataCompleted() { }

   }

}

namespace RenteRio.MVVM.ViewModels {
   public abstract class BaseViewModelList<T> : BaseViewModel where T : class, IBaseModel {
      public readonly ObservableItemList<T> Items = new ObservableItemList<T>();

      #region Properties

      public Int32 Count { get { return Items.Count; } }
      public T this[int index] { get { return Items[index]; } }

      #endregion

      #region Overrides

      protected override void OnLoadDataBegin() {
         Items.IsRefreshing = true;
         Items.Clear();
      }

      protected override void OnLoadDataCompleted() {
         Items.IsRefreshing = false;
         Items.OnCollectionChanged();
      }

      #endregion

      #region Selected Items

      T selectedItem = default(T);

      /// <summary>
      /// The previous item loses its IsSelected flag before the new one gets it, and assigning null
      /// only clears the old flag.
      /// </summary>
      public T SelectedItem {
         get { return selectedItem; }
         set {
            if (selectedItem != null)
               selectedItem.IsSelected = false;

            selectedItem = value;

            if (value != null)
               value.IsSelected = true;
         }
      }

      public Int32 SelectedIndex {
         // Items.Clear at load start leaves selectedItem in place, so after a refresh this reads
         // -1 if IndexOf no longer finds it. Setting any index outside 0..Count-1, such as -1,
         // clears the selection.
         get { return selectedItem == null ? -1 : Items.IndexOf(selectedItem); }
         set { if (value < 0 || value >= Items.Count) SelectedItem = null; else SelectedItem = Items[value]; }
      }

      #endregion

   }
}
