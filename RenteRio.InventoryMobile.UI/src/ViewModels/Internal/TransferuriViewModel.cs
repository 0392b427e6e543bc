/*
 * Loads and shows a list of internal transfer headers for the current firm and subunit, filtered
 * by a date range and, optionally, one warehouse. Search and warehouse selection only set
 * IsRefreshing to true, and neither calls ExecuteRefreshCommand directly. ExecuteRefreshCommand
 * queries the service with the stored warehouse symbol and dates, then turns each header into a
 * TransferHeaderViewModel. Picking an item loads the full transfer, and Add sends null; both go
 * out through MessagingCenter under the same "Transfer" key. Every async command sets IsBusy,
 * sends exceptions to App.ExceptionHandler and clears IsBusy in finally.
 */
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Views.Internal;
using RenteRio.WinMENTOR.API.Models.Interne.Requests;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.WinMENTOR.Sdk;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Models.Interne.Transferuri;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Internal
{
    public class TransferuriViewModel : BaseViewModel
    {
        private IInternalService _service;

        public ICommand RefreshCommand { get; private set; }
        public ICommand SearchCommand { get; private set; }

        public ICommand AddCommand { get; private set; }

        public ICommand OnItemSelectedCommand { get; private set; }

        public ICommand SelectGestiuniCommand { get; private set; }


        private DateInterval _DataDocument;
        public DateInterval DataDocument
        {
            get { return _DataDocument; }
            set { SetObservedProperty(ref _DataDocument, value); }
        }

        /// <summary>
        /// _IdGestiune and _SimbolGestiune are set together from the selected warehouse. 0 and null
        /// mean no warehouse filter.
        /// </summary>
        private int _IdGestiune;
        private string _SimbolGestiune;

        private string _descGestiune;
        public string DescGestiune
        {
            get { return _descGestiune; }
            set
            {
                SetObservedProperty(ref _descGestiune, value);
                if (value == null || value.Trim().Length == 0)
                {
                    _IdGestiune = 0;
                    _SimbolGestiune = null;
                }
            }
        }

        private string _UserName;
        public string UserName
        {
            get { return _UserName; }
            set { SetObservedProperty(ref _UserName, value); }
        }

        private string _RecordsNumber;
        public string RecordsNumber
        {
            get => _RecordsNumber;
            set => SetObservedProperty(ref _RecordsNumber, value);
        }

        private bool _IsRefreshing;
        public bool IsRefreshing
        {
            get { return _IsRefreshing; }
            set { SetObservedProperty(ref _IsRefreshing, value); }
        }


        private IEnumerable<TransferHeaderViewModel> _headers;
        public IEnumerable<TransferHeaderViewModel> Items
        {
            get => _headers;
            // Change notification is raised on every assignment, even when the same sequence is
            // assigned again.
            private set
            {
                _headers = value;
                OnPropertyChanged();
            }
        }





        public TransferuriViewModel(IInternalService service)
        {
            this._service = service;
            // UserName is null when there is no current user or no user record.
            this.UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
            SearchCommand = new BaseCommand(ExecuteSearchCommand);
            RefreshCommand = new BaseCommand(ExecuteRefreshCommand);
            this.SelectGestiuniCommand = new BaseCommand(ExecuteSelectGestiuneCommand);
            this.AddCommand = new BaseCommand(ExecuteAddCommand);
            this.OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
            // The default range runs from one month before construction up to that same moment,
            // and it is computed only once here.
            this.DataDocument = new DateInterval
            {
                From = DateTime.Now.AddMonths(-1),
                To = DateTime.Now
            };
        }

        /// <summary>
        /// obj must be a boxed int transfer code. Any other value makes the cast throw, and that
        /// exception is caught below. Luna is taken from today's date, not from the selected
        /// header's date.
        /// </summary>
        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                this.IsBusy = true;
                var response = await this._service.Transfer(new TransferRequest
                {
                    Cod = DataSource.Instance.CurrentWMFirma.Cod,
                    CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                    Luna = Utils.GetWinMENTORDirectoryFromDate(DateTime.Now),
                    Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat,
                    CodTransf = (int)obj,
                });
                // Failures are checked at two levels, first the HTTP status and then the payload's
                // Success flag. Both become exceptions so that one catch block handles them.
                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception(response.StatusMessage);
                }
                if (!response.Data.Success)
                {
                    throw new Exception(response.Data.ToString());
                }


                Transfer item = response.Data.Item;
                // Subscribers get the loaded transfer here. ExecuteAddCommand sends null under the
                // same key, so a null payload is what marks a new transfer.
                MessagingCenter.Instance.Send<TransferuriViewModel, Transfer>(this, "Transfer", item);

            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        private void ExecuteAddCommand(object obj)
        {
            MessagingCenter.Instance.Send<TransferuriViewModel, Transfer>(this, "Transfer", null);
        }

        private void ExecuteSearchCommand(object obj)
        {
            IsRefreshing = true;
        }


        private async void ExecuteSelectGestiuneCommand(object obj)
        {
            try
            {
                this.IsBusy = true;
                GestiuniResponse response = await MobileRestApi.Instance.GetListaGestiuni(DataSource.Instance.CurrentWMFirma.Cod);
                if (!response.Success)
                {
                    // The button chosen in the error dialog is not inspected. The method returns
                    // once the dialog closes.
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare!", response.ErrorMessage, false, "Renunță", "Reîncearcă");
                    return;
                }

                // The dialog receives the current _IdGestiune, which is 0 when no warehouse is
                // set.
                GestiuniDialog dlg = new GestiuniDialog(response.Gestiuni, _IdGestiune, "Selectați Gestiunea");
                DialogButtonType dlgButton = await dlg.Show(Application.Current.MainPage.Navigation, true);
                // Only Accept with a non-null SelectedItem changes any state. Every other outcome
                // keeps the previous warehouse.
                switch (dlgButton)
                {
                    case DialogButtonType.Accept:
                        {
                            if (dlg.SelectedItem != null)
                            {
                                var selected = dlg.SelectedItem as WMGestiune;
                                _IdGestiune = selected.Cod;
                                _SimbolGestiune = selected.Simbol;
                                this.DescGestiune = selected.Denumire;
                                this.IsRefreshing = true;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        private async void ExecuteRefreshCommand(object obj)
        {
            try
            {
                this.IsBusy = true;
                // SimbolGestiune is null when no warehouse is selected, and the range comes
                // straight from DataDocument.
                var response = await this._service.HeadersTransferuri(new HeadersTransferuriRequest
                {
                    Cod = DataSource.Instance.CurrentWMFirma.Cod,
                    CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                    Luna = Utils.GetWinMENTORDirectoryFromDate(DateTime.Now),
                    Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat,
                    SimbolGestiune = this._SimbolGestiune,
                    From = DataDocument.From,
                    To = DataDocument.To
                });
                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception(response.StatusMessage);
                }
                if (!response.Data.Success)
                {
                    throw new Exception(response.Data.ErrorMessage);
                }


                // Select is deferred, so Items holds a query rather than a list. Each enumeration,
                // including the Count() below, builds new TransferHeaderViewModel objects and
                // checks the CanSeeDocumentValues permission again. If Data.Items is null, Select
                // throws and the catch block handles it.
                this.Items = response.Data.Items.Select(x => new TransferHeaderViewModel
                {
                    Cod = x.Cod,
                    Data = x.DataDoc,
                    CodGestiune = x.CodGestiune,
                    Numar = x.NrDoc,
                    Serie = x.SeriaDoc,
                    Gestiune = x.Gestiune,
                    Obs = x.Obs,
                    SimbolGestiune = x.SimbolGestiune,
                    Valoare = (decimal)x.ValDoc,
                    ShowValues = App.AuthenticationService.CurrentUser?.Can(RenteRio.Mobitools.Services.Abstractions.Authentication.Permission.CanSeeDocumentValues) ?? false,

                });

                // Twelve headers, for example, give "12 records". Because Select never returns
                // null, the fallback to 0 applies only to an empty result.
                this.RecordsNumber = string.Format("{0} records", this.Items?.Count() ?? 0);
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                // Both flags are cleared even after a failure, so the busy state and the refresh
                // indicator always stop.
                this.IsBusy = false;
                this.IsRefreshing = false;
            }
        }
    }
}
