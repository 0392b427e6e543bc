/*
 * Backs a page that lists reception documents for one warehouse the user picks, and remembers that
 * choice per company in device preferences. Choosing a warehouse works in four steps: the choice
 * is saved, read back into the display fields, and then a reload is requested by raising
 * IsRefreshing. The refresh command fetches the documents for the saved warehouse symbol and wraps
 * each in a DocumentReceptionViewModel kept in _documents. It then reruns the search, so Documents
 * shows that list filtered by the last search text. Messages from documents mark a reception's
 * stage on the server, and OnDispose removes both subscriptions made in the constructor.
 */
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Essentials.Commands;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.Core.Services.Requests.Receptions;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.Essentials.MVVM.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Receptions
{
    using RenteRio.InventoryMobile.Core.Services.Responses.Receptions;
    using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
    using RenteRio.XamarinForms;
    using DataSource = RenteRio.InventoryMobile.Core.DataManager.DataSource;

    internal class ReceptionsViewModel : BaseViewModel
    {
        /// <summary>
        /// Warehouse code from preferences, 0 when none is saved; it is only used to preselect the
        /// entry in the selection dialog.
        /// </summary>
        int _IdGestiune;
        /// <summary>
        /// Warehouse symbol sent with the document request; when it is empty, refresh shows a
        /// prompt instead of loading.
        /// </summary>
        string _SimbolGestiune;
        string _descGestiune;
        string _UserName;
        string _RecordsNumber;
        bool _IsRefreshing;

        IIncomingService _service;
        /// <summary>
        /// Kept so that a reload can reapply the same filter through SearchCommand.
        /// </summary>
        string _lastSearchText;
        /// <summary>
        /// Backing field for Documents: either _documents itself or a deferred filter over it.
        /// </summary>
        IEnumerable<DocumentReceptionViewModel> _rec;
        /// <summary>
        /// Full list from the last successful refresh. Refresh clears and refills this same
        /// instance, so a filter built on it sees the new contents.
        /// </summary>
        List<DocumentReceptionViewModel> _documents = new List<DocumentReceptionViewModel>();

        public string DescGestiune
        {
            get => _descGestiune;
            set => SetObservedProperty(ref _descGestiune, value);
        }

        public string UserName
        {
            get => _UserName;
            set => SetObservedProperty(ref _UserName, value);
        }

        public string RecordsNumber
        {
            get => _RecordsNumber;
            set => SetObservedProperty(ref _RecordsNumber, value);
        }

        public bool IsRefreshing
        {
            get => _IsRefreshing;
            set => SetObservedProperty(ref _IsRefreshing, value);
        }

        public ICommand RefreshData { get; private set; }
        public ICommand SearchCommand { get; private set; }
        public ICommand SelectGestiuniCommand { get; private set; }
        /// <summary>
        /// The setter raises the change notification every time, even when the same list is
        /// assigned again.
        /// </summary>
        public IEnumerable<DocumentReceptionViewModel> Documents
        {
            get => _rec;
            private set
            {
                _rec = value;
                OnPropertyChanged("Documents");
            }
        }

        /// <summary>
        /// Field initializers run before the constructor and read the current company code once.
        /// The keys therefore keep one remembered warehouse per company, and this instance keeps
        /// its keys even if the company changes later.
        /// </summary>
        string LastSimbolGestiuneSettingName = $"ReceptionsLastSimbolGestiune{DataSource.Instance.CurrentWMFirma.Cod}";
        string LastIdGestiuneSettingName = $"ReceptionsLastIdGestiune{DataSource.Instance.CurrentWMFirma.Cod}";
        string LastNameGestiuneSettingName = $"ReceptionsLastNameGestiune{DataSource.Instance.CurrentWMFirma.Cod}";

        public ReceptionsViewModel(IIncomingService receptionsService)
        {
            // A document posts its reception code here so that it is marked finished on the
            // server.
            MessagingCenter.Subscribe<DocumentReceptionViewModel, int>(this, "ReceptionStatusChanged", OnReceptionStatusChanged);
            // Closing a reception only raises IsRefreshing; nothing in this class executes
            // RefreshData directly.
            MessagingCenter.Subscribe<ReceptionViewModel>(this, "ReceptionClose", (sender) => IsRefreshing = true);

            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
            _service = receptionsService;

            RefreshData = new BaseCommand(ExecuteRefreshCommand);
            SearchCommand = new BaseCommand(ExecuteSearchCommand);
            SelectGestiuniCommand = new BaseCommand(ExecuteSelectGestiune);

            // Loads the saved warehouse before the check below, which reads _SimbolGestiune.
            RefreshSettingGestiune();

            // An initial load is requested only when a warehouse was remembered; otherwise the
            // page keeps the selection prompt.
            if (!string.IsNullOrWhiteSpace(_SimbolGestiune))
            {
                IsRefreshing = true;
            }
        }

        /// <summary>
        /// Sends a single-item status update that sets the given reception code to the
        /// PrelucrareFinalizata stage for the current company.
        /// </summary>
        async void OnReceptionStatusChanged(DocumentReceptionViewModel model, int codIntrare)
        {
            try
            {
                IsBusy = true;

                var result = await _service.UpdateStadiuWMSIntrari(
                    new UpdateStadiuWMSIntrariRequest
                    {
                        Param = new UpdateStadiuWMSIntrariRequest.Data
                        {
                            CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                            items = new[]
                            {
                                new UpdateStadiuWMSIntrariContract
                                {
                                    CodIntr = codIntrare,
                                    Stadiu = DocumentReceptionsContract.StadiiWMSIntrari.PrelucrareFinalizata
                                }
                            }
                        }
                    }
                );
                // A transport failure throws with the status message and a server-side refusal
                // throws with the payload text. Both end in App.ExceptionHandler, so no success
                // dialog is shown.
                if (!result.IsSuccessStatusCode)
                {
                    throw new Exception(result.StatusMessage);
                }
                else if (!result.Data.Success)
                {
                    throw new Exception(result.Data.ToString());
                }

                await InformationDialog.Show(Application.Current.MainPage.Navigation, "Receptie", "Salvare cu succes", "Bine");
                // The reload is requested after the dialog closes, so the list then reflects the
                // new stage.
                IsRefreshing = true;
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Rebuilds the label from preferences. With name "Main" and symbol "M1" saved,
        /// DescGestiune becomes "Main (M1)"; a blank symbol shows the selection prompt, whatever
        /// name is stored.
        /// </summary>
        void RefreshSettingGestiune()
        {
            _IdGestiune = Preferences.Get(LastIdGestiuneSettingName, 0);
            _SimbolGestiune = Preferences.Get(LastSimbolGestiuneSettingName, "");
            if (string.IsNullOrWhiteSpace(_SimbolGestiune))
            {
                DescGestiune = $"Selectați o gestiune";
            }
            else
            {
                DescGestiune = Preferences.Get(LastNameGestiuneSettingName, "") + " (" + _SimbolGestiune + ")";
            }
        }

        /// <summary>
        /// Loads the company's warehouse list and shows it in a dialog with the current warehouse
        /// preselected; on confirmation it saves the choice and requests a reload.
        /// </summary>
        async void ExecuteSelectGestiune(object obj)
        {
            try
            {
                IsBusy = true;

                var gestResponse = await Core.RestAPI.MobileRestApi.Instance.GetListaGestiuni(DataSource.Instance.CurrentWMFirma.Cod);
                // On failure the error is shown and the method stops, leaving the saved warehouse
                // as it was.
                if (!gestResponse.Success)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare!", gestResponse.ErrorMessage, false, "Renunță", "Reîncearcă");
                    return;
                }
                var dlg = new GestiuniDialog(gestResponse.Gestiuni, _IdGestiune, "Selectați Gestiunea");
                // A cancelled dialog or an empty selection leaves the saved warehouse unchanged.
                if (await dlg.Show(Application.Current.MainPage.Navigation, true) == DialogButtonType.Affirmative && dlg.SelectedItem != null)
                {
                    var item = dlg.SelectedItem as WMGestiune;
                    // If the selected item is not a WMGestiune, the cast yields null, so 0 and
                    // empty strings are saved and the selection is cleared.
                    Preferences.Set(LastIdGestiuneSettingName, item?.Cod ?? 0);
                    Preferences.Set(LastSimbolGestiuneSettingName, item?.Simbol ?? string.Empty);
                    Preferences.Set(LastNameGestiuneSettingName, item?.Denumire ?? string.Empty);
                    // Preferences are written first because RefreshSettingGestiune reads the
                    // values back from them.
                    RefreshSettingGestiune();
                    IsRefreshing = true;
                }
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                IsBusy = false;
            }
        }
        void ExecuteSearchCommand(object commandParameter)
        {
            // Documents is set to null first, so listeners receive a null notification before the
            // new list.
            Documents = null;
            _lastSearchText = commandParameter as string;
            if (string.IsNullOrWhiteSpace(_lastSearchText))
            {
                Documents = _documents;
            }
            else
            {
                // Where is lazy: it is evaluated on each enumeration over the current _documents
                // and matches each document's ToString, ignoring case.
                Documents = _documents.Where(x => x.ToString().Contains(_lastSearchText, StringComparison.InvariantCultureIgnoreCase));
            }
            // Count enumerates the filter once; for example, 3 matches out of 10 documents gives
            // "3 records".
            RecordsNumber = $"{Documents.Count()} records";
        }

        /// <summary>
        /// The document whose swipe or info panel is currently open, or null; the shared handler
        /// below keeps at most one open at a time.
        /// </summary>
        IBaseSwipeModel CurrentSwipePanel { get; set; }
        async void ExecuteRefreshCommand(object obj)
        {
            try
            {
                // Without a warehouse the method prompts and returns; the finally block still
                // clears IsRefreshing.
                if (string.IsNullOrEmpty(_SimbolGestiune))
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Selectați gestiunea", "Bine");
                    return;
                }

                var response = await _service.GetReceptiiNeoperate(
                    new ReceptiiNeoperateRequest
                    {
                        Param = new ReceptiiNeoperateRequest.Data
                        {
                            CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                            SimbolGestiune = _SimbolGestiune
                        }
                    }
                );

                // On either error, _documents and Documents keep their previous contents, because
                // clearing happens only after these checks.
                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception(response.StatusMessage);
                }
                else if (!response.Data.Success)
                {
                    throw new Exception(response.Data.ToString());
                }

                _documents.Clear();
                // One handler shared by all new documents. If A's panel is open and the user opens
                // B, the handler for B finds A current, closes A's open panels, and makes B
                // current because B has a panel open. When B's last panel closes, both flags are
                // false and current becomes null.
                var onPropertyChangeEvent = new PropertyChangedEventHandler((s, e) =>
                {
                    if (e.PropertyName == nameof(IBaseSwipeModel.SwipePanelOpened) || e.PropertyName == nameof(IBaseSwipeModel.InfoPanelOpened))
                    {
                        var senderOp = s as IBaseSwipeModel;
                        if (CurrentSwipePanel != null && CurrentSwipePanel != senderOp)
                        {
                            if (CurrentSwipePanel.SwipePanelOpened)
                                CurrentSwipePanel.SwipePanelOpened = false;
                            if (CurrentSwipePanel?.InfoPanelOpened == true)
                                CurrentSwipePanel.InfoPanelOpened = false;
                        }

                        if (senderOp?.SwipePanelOpened == false && senderOp?.InfoPanelOpened == false)
                        {
                            CurrentSwipePanel = null;
                        }
                        else
                        {
                            CurrentSwipePanel = senderOp;
                        }

                        // Whichever of the two properties changed, the notification is raised on
                        // this view model under the SwipePanelOpened name.
                        OnPropertyChanged(nameof(IBaseSwipeModel.SwipePanelOpened));
                    }
                });

                foreach (var item in response.Data.Documents)
                {
                    var elm = new DocumentReceptionViewModel(item, _SimbolGestiune);
                    elm.PropertyChanged += onPropertyChangeEvent;
                    _documents.Add(elm);
                }
                // Reapplies the last filter to the new list and updates RecordsNumber.
                SearchCommand.Execute(_lastSearchText);
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                // Cleared on every path, including the early return with no warehouse.
                IsRefreshing = false;
            }
        }

        protected override void OnDispose()
        {
            // The type arguments and message names must match the constructor's subscriptions, or
            // those handlers stay registered.
            MessagingCenter.Unsubscribe<DocumentReceptionViewModel, int>(this, "ReceptionStatusChanged");
            MessagingCenter.Unsubscribe<ReceptionViewModel>(this, "ReceptionClose");
            base.OnDispose();
        }
    }
}
