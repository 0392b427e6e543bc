/*
 * Lets the user filter outgoing document headers by date range, series, number and free text, list
 * the matches, and open one of them for a return. The constructor wires the commands and runs the
 * today preset, so From and To are set before any search. A search sends the filters for the
 * current firm to IesiriHeaders, maps each header to an IesireHeaderViewModel and replaces Items.
 * A selection finds the header in Items by Cod, asks InfoFacturiClienti for that invoice and
 * publishes the first result on MessagingCenter under "IesireRetur". Failures in either path go to
 * App.ExceptionHandler, and IsBusy is cleared in finally.
 */
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.Services.Abstractions;
using RenteRio.Essentials.MVVM.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using RenteRio.Essentials;
using RenteRio.Essentials.Commands;
using RenteRio.InventoryMobile.Core;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using RenteRio.WinMENTOR.API.Models.Base;
using static RenteRio.WinMENTOR.API.Models.Iesiri.Responses.InfoFacturiClientiResponse;
using RenteRio.Network;
using RenteRio.WinMENTOR.API.Models.Iesiri.Responses;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri
{
    public class SearchIesiriViewModel : BaseViewModel
    {
        private DateTime _From;
        private DateTime _To;
        private string _Serie;
        private string _Numar;
        private string _FreeTextFilter;
        private string _UserName;
        private string _RecordsNumber;
        private bool _IsRefreshing;
        private IEnumerable<IesireHeaderViewModel> _headers;
        private IOutgoingService _service;

        public DateTime From { get => _From; set => SetObservedProperty(ref _From, value); }
        public DateTime To { get => _To; set => SetObservedProperty(ref _To, value); }
        public string Serie { get => _Serie; set => SetObservedProperty(ref _Serie, value); }
        public string Numar { get => _Numar; set => SetObservedProperty(ref _Numar, value); }
        public string FreeTextFilter { get => _FreeTextFilter; set => SetObservedProperty(ref _FreeTextFilter, value); }
        public ICommand RefreshData { get; private set; }
        public ICommand SearchCommand { get; private set; }
        public ICommand OnItemSelectedCommand { get; private set; }
        public ICommand TodayFilterCommand { get; private set; }
        public ICommand YesterdayFilterCommand { get; private set; }
        public ICommand LastSeventDaysFilterCommand { get; private set; }
        public ICommand CurrentMonthFilterCommand { get; private set; }

        /// <summary>
        /// The setter raises the change notification itself. Each search assigns a whole new list,
        /// so bindings get one notification per search.
        /// </summary>
        public IEnumerable<IesireHeaderViewModel> Items
        {
            get => _headers; private set
            {
                _headers = value;
                OnPropertyChanged();
            }
        }

        public SearchIesiriViewModel(IOutgoingService service)
        {
            _service = service;
            // The null-conditional chain leaves UserName null when there is no current user.
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;


            SearchCommand = new BaseCommand(ExecuteSearchCommand);
            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
            TodayFilterCommand = new BaseCommand(ExecuteTodayFilterCommand);
            YesterdayFilterCommand = new BaseCommand(ExecuteYesterdayFilterCommand);
            LastSeventDaysFilterCommand = new BaseCommand(ExecuteLastSeventDaysFilterCommand);
            CurrentMonthFilterCommand = new BaseCommand(ExecuteCurrentMonthFilterCommand);

            // This only sets the date range to today. It does not start a search.
            TodayFilterCommand.Execute(null);
        }

        public string RecordsNumber { get => _RecordsNumber; set => SetObservedProperty(ref _RecordsNumber, value); }
        public bool IsRefreshing { get => _IsRefreshing; set => SetObservedProperty(ref _IsRefreshing, value); }
        public string UserName { get => _UserName; set => SetObservedProperty(ref _UserName, value); }

        /// <summary>
        /// Expects obj to be a boxed int Cod. Any other argument makes the cast throw, and that
        /// exception reaches the catch below.
        /// </summary>
        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var id = (int)obj;
                // When no header has this Cod, header is null, and the access to it in
                // EditOutDocumentOrder throws into the same catch.
                var header = Items.Where(x => x.Cod == id).FirstOrDefault();
                await EditOutDocumentOrder(header);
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

        private async Task EditOutDocumentOrder(IesireHeaderViewModel header)
        {
            // Both ends of the billing interval are the header's date, so the query covers that
            // one day, narrowed further by series and number.
            var rResult = await _service.InfoFacturiClienti(new InfoFacturiClientiRequest
            {
                CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                IntervalFacturare = new InfoFacturiClientiRequest.IntervalFacturareContract
                {
                    DataInceput = header.Data,
                    DataSfarsit = header.Data
                },
                SerieFactura = header.Serie,
                NumarFactura = (int)header.Numar
            });
            // Transport failure is checked first, then the API's own Success flag.
            if (!rResult.IsSuccessStatusCode) { throw new Exception(rResult.StatusMessage); }

            if (!rResult.Data.Success) { throw new Exception(rResult.Data.ToString()); }

            // When no invoice matches, null is published and subscribers receive null.
            var facturaSource = rResult.Data.InfoFacturi.FirstOrDefault();


            MessagingCenter.Instance.Send(this, "IesireRetur", facturaSource);
        }

        private void ExecuteCurrentMonthFilterCommand(object obj)
        {
            // Starts at midnight on day 1 of the current month and ends at the current moment. For
            // example, at 10:30 on day 15 the range runs from day 1 00:00 to day 15 10:30.
            From = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            To = DateTime.Now;
        }

        private void ExecuteYesterdayFilterCommand(object obj)
        {
            // Both ends are the same moment one day ago, time of day included.
            From = DateTime.Now.AddDays(-1);
            To = DateTime.Now.AddDays(-1);
        }

        private void ExecuteLastSeventDaysFilterCommand(object obj)
        {
            // Covers seven days back from the current moment up to now.
            From = DateTime.Now.AddDays(-7);
            To = DateTime.Now;
        }

        private void ExecuteTodayFilterCommand(object obj)
        {
            // Both ends are the current moment, with its time of day.
            From = DateTime.Now;
            To = DateTime.Now;
        }

        private async void ExecuteSearchCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var rResult = await _service.IesiriHeaders(new RenteRio.WinMENTOR.API.Models.Iesiri.Requests.IesiriHeadersRequest()
                {
                    CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                    From = From,
                    To = To,
                    Serie = Serie,
                    Numar = Numar.IsNumeric() && Convert.ToInt32(Numar) > 0 ? Convert.ToInt32(Numar) : (int?)null,
                    FreeText = FreeTextFilter
                });
                if (!rResult.IsSuccessStatusCode) { throw new Exception(rResult.StatusMessage); }

                if (!rResult.Data.Success) { throw new Exception(rResult.Data.ToString()); }

                // ToList builds the list once, so the Count call and the bindings enumerate it
                // without running the projection again.
                Items = rResult.Data.Headers.Select(x => new IesireHeaderViewModel
                {
                    Cod = x.Cod,
                    Client = x.Client,
                    Data = x.Data,
                    Moneda = x.Moneda,
                    Numar = x.Numar,
                    Operat = x.Operat,
                    SediuLivrare = x.SediuLivrare,
                    Serie = x.Serie,
                    TipDoc = x.TipDoc,
                    TipFactura = x.TipFactura,
                    Total = x.Total,
                }).ToList();

                // With three headers this shows "3 records". The ?? 0 covers a null Items.
                RecordsNumber = $"{Items?.Count() ?? 0} records";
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
    }
}
