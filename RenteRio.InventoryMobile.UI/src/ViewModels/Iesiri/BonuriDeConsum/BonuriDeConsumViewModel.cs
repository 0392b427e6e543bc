/*
 * Lists the consumption vouchers of the current company and subunit for a date interval,
 * optionally filtered by one warehouse. Search and choosing a warehouse only set IsRefreshing to
 * true. The load itself is ExecuteRefreshCommand, which fetches the headers and sets IsRefreshing
 * back to false when done. The warehouse filter lives in two private fields that the warehouse
 * dialog sets together and an emptied description clears together. Selecting a voucher loads it in
 * full and sends it on the "BonDeConsum" message, and adding sends null on that same message.
 */
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Items;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.WinMENTOR.Sdk;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum
{
    /// <summary>
    /// List of consumption vouchers of a date range, optionally of one warehouse. Opening a voucher
    /// or adding a new one is handed to the home coordinator through the "BonDeConsum" message: the
    /// loaded voucher, or null for a new one.
    /// </summary>
    public class BonuriDeConsumViewModel : BaseViewModel
    {
        private readonly IOutgoingService _service;

        /// <summary>
        /// Zero and null mean no warehouse filter. The id is handed to the warehouse dialog, and
        /// the symbol goes into the header request.
        /// </summary>
        private int _IdGestiune;
        private string _SimbolGestiune;

        public ICommand RefreshCommand { get; private set; }
        public ICommand SearchCommand { get; private set; }
        public ICommand AddCommand { get; private set; }
        public ICommand OnItemSelectedCommand { get; private set; }
        public ICommand SelectGestiuniCommand { get; private set; }

        /// <summary>
        /// The range of dates the header request filters on; the constructor sets its default.
        /// </summary>
        private DateInterval _DataDocument;
        public DateInterval DataDocument
        {
            get { return _DataDocument; }
            set { SetObservedProperty(ref _DataDocument, value); }
        }

        private string _descGestiune;
        public string DescGestiune
        {
            get { return _descGestiune; }
            set
            {
                // The value is stored first and the filter checked after; whitespace-only text
                // such as "  " counts as empty.
                SetObservedProperty(ref _descGestiune, value);
                // An emptied description drops the warehouse filter.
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

        private IEnumerable<BonDeConsumHeaderViewModel> _items;
        public IEnumerable<BonDeConsumHeaderViewModel> Items
        {
            get => _items;
            // Only ever replaced as a whole new list, so a single change notice is enough to
            // refresh bindings.
            private set
            {
                _items = value;
                OnPropertyChanged();
            }
        }

        public BonuriDeConsumViewModel(IOutgoingService service)
        {
            _service = service;
            // Null when there is no signed-in user.
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
            RefreshCommand = new BaseCommand(ExecuteRefreshCommand);
            // Search only sets IsRefreshing; it does not call the refresh method itself.
            SearchCommand = new BaseCommand(obj => IsRefreshing = true);
            AddCommand = new BaseCommand(obj => MessagingCenter.Send<BonuriDeConsumViewModel, BonDeConsum>(this, "BonDeConsum", null));
            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
            SelectGestiuniCommand = new BaseCommand(ExecuteSelectGestiuneCommand);
            // From one calendar month back up to now, both ends read from the clock at
            // construction.
            DataDocument = new DateInterval { From = DateTime.Now.AddMonths(-1), To = DateTime.Now };
        }

        private async void ExecuteRefreshCommand(object obj)
        {
            try
            {
                IsBusy = true;
                // Luna is derived from today's date, not from the interval, while From and To
                // bound the vouchers returned.
                var response = await _service.BonuriDeConsumHeaders(new HeadersBonuriDeConsumRequest
                {
                    Cod = DataSource.Instance.CurrentWMFirma.Cod,
                    CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                    Luna = Utils.GetWinMENTORDirectoryFromDate(DateTime.Now),
                    Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat,
                    SimbolGestiune = _SimbolGestiune,
                    From = DataDocument.From,
                    To = DataDocument.To
                });
                // Transport failure and application failure are checked separately, and both
                // become exceptions for the common handler.
                if (!response.IsSuccessStatusCode)
                    throw new Exception(response.StatusMessage);
                if (!response.Data.Success)
                    throw new Exception(response.Data.ErrorMessage);

                // The permission is read once per refresh and copied to every row. Without a
                // signed-in user, values are hidden.
                var showValues = App.AuthenticationService.CurrentUser?.Can(Permission.BonConsumShowValues) ?? false;
                // Materialised with ToList, so the Count below and the bound list do not run the
                // projection again.
                Items = response.Data.Items.Select(x => new BonDeConsumHeaderViewModel
                {
                    Cod = x.Cod,
                    Data = x.Data,
                    Serie = x.Serie,
                    Numar = x.Numar,
                    Gestiune = x.Gestiune,
                    SimbolGestiune = x.SimbolGestiune,
                    CodGestiune = x.CodGestiune,
                    Obs = x.Obs,
                    Valoare = x.Valoare,
                    ShowValues = showValues
                }).ToList();
                // For example, 12 headers give "12 înregistrări".
                RecordsNumber = $"{Items.Count()} înregistrări";
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                IsBusy = false;
                // Cleared even after an error, so the refreshing state does not stay on.
                IsRefreshing = false;
            }
        }

        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                // Busy covers the whole load, and finally clears it on every path.
                IsBusy = true;
                // The bound parameter is the voucher's code.
                var response = await _service.BonDeConsum(new BonDeConsumRequest
                {
                    Cod = DataSource.Instance.CurrentWMFirma.Cod,
                    CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                    Luna = Utils.GetWinMENTORDirectoryFromDate(DateTime.Now),
                    Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat,
                    CodBC = (int)obj
                });
                if (!response.IsSuccessStatusCode)
                    throw new Exception(response.StatusMessage);
                if (!response.Data.Success)
                    throw new Exception(response.Data.ErrorMessage);

                // Sent only after both checks pass, so on this path receivers get a loaded voucher
                // and never the null that means a new one.
                MessagingCenter.Send<BonuriDeConsumViewModel, BonDeConsum>(this, "BonDeConsum", response.Data.Item);
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async void ExecuteSelectGestiuneCommand(object obj)
        {
            try
            {
                IsBusy = true;
                GestiuniResponse response = await MobileRestApi.Instance.GetListaGestiuni(DataSource.Instance.CurrentWMFirma.Cod);
                // A failed warehouse list is shown in its own dialog and the method returns
                // without throwing, so the filter stays unchanged.
                if (!response.Success)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare!", response.ErrorMessage, false, "Renunță", "Reîncearcă");
                    return;
                }

                // The current warehouse id is passed along with the list.
                var dlg = new GestiuniDialog(response.Gestiuni, _IdGestiune, "Selectați Gestiunea");
                // The filter changes only on Accept with a WMGestiune chosen; any other result
                // leaves it as it was.
                if (await dlg.Show(Application.Current.MainPage.Navigation, true) == DialogButtonType.Accept && dlg.SelectedItem is WMGestiune selected)
                {
                    _IdGestiune = selected.Cod;
                    _SimbolGestiune = selected.Simbol;
                    // Set after the id and symbol because the setter clears them when given empty
                    // text; a blank warehouse name would undo the selection.
                    DescGestiune = selected.Denumire;
                    // Starts a reload with the new filter.
                    IsRefreshing = true;
                }
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
