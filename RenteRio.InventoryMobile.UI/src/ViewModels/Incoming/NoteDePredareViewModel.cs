/*
 * Lists delivery note headers for the current company and subunit, filtered by a date interval and
 * an optional management. It also sends messages when a note is picked or a new one is requested.
 * Refresh builds the header request from the shared DataSource selection and the fields here, then
 * rebuilds Items and the record count. Picking a management stores its id and symbol, then sets
 * IsRefreshing to request a reload. Selecting an item loads the full note and publishes it under
 * the "NotaDePredare" message key. Add publishes null under that same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using System.Windows.Input;
using RenteRio.XamarinForms.Models;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.Core.Services.Requests.Incoming;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.Essentials.Commands;
using RenteRio.WinMENTOR.Sdk.Entities.Intrari;
using RenteRio.WinMENTOR.Sdk;
using RenteRio.XamarinForms;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.Mobitools.Services.Abstractions;
using RenteRio.Mobitools.Services.Abstractions.Authentication;

namespace RenteRio.InventoryMobile.UI.ViewModels.Incoming
{
    public class NoteDePredareViewModel : BaseViewModel
    {
        private IIncomingService _service;
        /// <summary>
        /// Inclusive period sent as From/To on every refresh, set by default to the month up to
        /// now.
        /// </summary>
        private DateInterval _DataDocument;
        /// <summary>
        /// Code of the chosen management. It is 0 when none is chosen, and it is passed to the
        /// dialog as the current selection.
        /// </summary>
        private int _IdGestiune;
        /// <summary>
        /// Symbol sent as the management filter on refresh. It is null when no management is
        /// chosen.
        /// </summary>
        private string _SimbolGestiune;
        private string _descGestiune;
        private string _UserName;
        private string _RecordsNumber;
        private bool _IsRefreshing;

        public ICommand RefreshCommand { get; private set; }
        public ICommand SearchCommand { get; private set; }
        public ICommand AddCommand { get; private set; }
        public ICommand OnItemSelectedCommand { get; private set; }
        public ICommand SelectGestiuniCommand { get; private set; }
        public DateInterval DataDocument { get => _DataDocument; set => SetObservedProperty(ref _DataDocument, value); }

        /// <summary>
        /// Setting a null, empty or whitespace-only name clears the stored id and symbol, so the
        /// next refresh sends no management symbol.
        /// </summary>
        public string DescGestiune
        {
            get => _descGestiune;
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

        public string UserName { get => _UserName; set => SetObservedProperty(ref _UserName, value); }
        public string RecordsNumber { get => _RecordsNumber; set => SetObservedProperty(ref _RecordsNumber, value); }
        public bool IsRefreshing { get => _IsRefreshing; set => SetObservedProperty(ref _IsRefreshing, value); }

        /// <summary>
        /// Holds the lazy Select result from refresh. Each enumeration re-runs the projection and
        /// builds new header view models.
        /// </summary>
        private IEnumerable<NotaDePredareHeaderViewModel> _headers;
        public IEnumerable<NotaDePredareHeaderViewModel> Items { get => _headers; private set { _headers = value; OnPropertyChanged(); } }

        public NoteDePredareViewModel(IIncomingService service)
        {
            _service = service;

            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;

            SearchCommand = new BaseCommand(ExecuteSearchCommand);
            RefreshCommand = new BaseCommand(ExecuteRefreshCommand);
            SelectGestiuniCommand = new BaseCommand(ExecuteSelectGestiuneCommand);
            AddCommand = new BaseCommand(ExecuteAddCommand);
            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);

            // Starts the filter one calendar month before the current moment and ends at the
            // current moment.
            DataDocument = new DateInterval
            {
                From = DateTime.Now.AddMonths(-1),
                To = DateTime.Now
            };
        }

        /// <summary>
        /// The parameter must be the note's Cod as a boxed int, or the cast throws. The full note
        /// is fetched for the current company, subunit and the month directory of today's date, not
        /// of the note's own date.
        /// </summary>
        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var request = new NotaDePredareRequestWCF()
                {
                    Request = new()
                    {
                        Cod = DataSource.Instance.CurrentWMFirma.Cod,
                        CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                        Luna = Utils.GetWinMENTORDirectoryFromDate(DateTime.Now),
                        Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat,
                        CodNP = (int)obj
                    }
                };

                var response = await _service.NotaDepredare(request);

                // Both failure kinds are thrown, so the catch below routes them to the app
                // exception handler and no message is sent.
                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception(response.StatusMessage);
                }

                if (!response.Data.Success)
                {
                    throw new Exception(response.Data.ToString());
                }

                var item = response.Data.Item;

                // Subscribers receive the loaded note. The same key carries null from the Add
                // command.
                MessagingCenter.Instance.Send(this, "NotaDePredare", item);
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

        private void ExecuteAddCommand(object obj)
        {
            // The null note, sent on the same key as a selected note, signals a new note to
            // subscribers.
            MessagingCenter.Instance.Send(this, "NotaDePredare", (NotaDePredare)null);
        }

        /// <summary>
        /// Only raises IsRefreshing. It calls no service here.
        /// </summary>
        private void ExecuteSearchCommand(object obj)
        {
            IsRefreshing = true;
        }

        /// <summary>
        /// Loads the company's managements and shows them with the current id preselected. A load
        /// failure shows an error dialog and returns.
        /// </summary>
        private async void ExecuteSelectGestiuneCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var response = await MobileRestApi.Instance.GetListaGestiuni(DataSource.Instance.CurrentWMFirma.Cod);

                if (!response.Success)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare!", response.ErrorMessage, canDissmiss: false, btnCancel: "Renunță", btnTextOK: "Reîncearcă");
                    return;
                }

                var dlg = new GestiuniDialog(response.Gestiuni, _IdGestiune, "Selectați Gestiunea");
                var btnClicked = await dlg.Show(Application.Current.MainPage.Navigation, canDissmiss: true);
                if (btnClicked == RenteRio.XamarinForms.DialogButtonType.OK && dlg.SelectedItem != null)
                {
                    if (dlg.SelectedItem is WMGestiune item)
                    {
                        // The id and symbol are set before DescGestiune, because its setter clears
                        // both when the name is blank. A management with an empty Denumire
                        // therefore ends up unfiltered.
                        _IdGestiune = item.Cod;
                        _SimbolGestiune = item.Simbol;
                        DescGestiune = item.Denumire;
                        // Requests a reload with the new filter.
                        IsRefreshing = true;
                    }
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

        /// <summary>
        /// Sends the company, the subunit, the month directory of today's date, the optional
        /// management symbol and the date interval. Success replaces Items with projected headers,
        /// and any failure goes to the app exception handler.
        /// </summary>
        private async void ExecuteRefreshCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var request = new HeadersNoteDePredareRequestWCF()
                {
                    Request = new()
                    {
                        Cod = DataSource.Instance.CurrentWMFirma.Cod,
                        CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                        Luna = Utils.GetWinMENTORDirectoryFromDate(DateTime.Now),
                        Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat,
                        SimbolGestiune = _SimbolGestiune,
                        From = DataDocument.From,
                        To = DataDocument.To
                    }
                };

                var response = await _service.NoteDePredareHeaders(request);

                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception(response.StatusMessage);
                }

                if (!response.Data.Success)
                {
                    throw new Exception(response.Data.ErrorMessage);
                }

                // ValDoc is cast to decimal. ShowValues is taken from the current user's
                // FilterByAgenti permission and defaults to false when there is no user.
                Items = response.Data.Items
                                    .Select(x => new NotaDePredareHeaderViewModel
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
                                        ShowValues = App.AuthenticationService.CurrentUser?.Can(Permission.FilterByAgenti) ?? false
                                    });
                // Count() enumerates the lazy projection. A null Items shows "0 records".
                RecordsNumber = $"{Items?.Count() ?? 0} records";
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                // Both flags are cleared even when the request fails, so the busy indicator and
                // pull-to-refresh spinner stop.
                IsBusy = false;
                IsRefreshing = false;
            }
        }
    }
}
