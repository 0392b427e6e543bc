/*
 * Shows the cashing and payment documents of the current firm and subunit for a date range, with
 * totals, and prints either one receipt or a summary list (borderou) for the period.
 * ExecuteRefreshCommand fetches the rows from MobileRestApi and filters them by partner and by
 * document type. It groups the rows sharing a CODTrezor1 into one GroupedCashingItemViewModel
 * holding one CashingViewModel per invoice line, then sorts the groups and computes the cash and
 * bank totals. The partner, date and document-type setters all set IsRefreshing, and the refresh
 * resets it to false when it ends. A MessagingCenter subscription made in the constructor re-runs
 * the refresh on "OnNewCashing", and OnDispose removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.InventoryMobile.UI.Views;
using RenteRio.InventoryMobile.UI.Views.Iesiri;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.WinMENTOR.API.Models.Incasari.Requests;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using RenteRio.WinMENTOR.Sdk.Entities.Trezorerie.Incasari;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.Models;
using RenteRio.XamarinForms.UI.Interfaces;
using Xamarin.Forms;
using static RenteRio.WinMENTOR.Sdk.Entities.Trezorerie.Incasari.Incasare;

namespace RenteRio.InventoryMobile.UI.ViewModels.Cashing
{
    public class CashingsViewModel : BaseViewModel, IHasCollectionViewModel
    {
        /// <summary>
        /// Backing field for SelectedPartener; when non-null the refresh keeps only rows whose
        /// CodPart equals its Cod, and null keeps the rows of every partner.
        /// </summary>
        private WMPartener _partener;

        #region Public properties

        public ICommand PrintCommand { get; private set; }
        public ICommand OnItemSelectedCommand { get; private set; }
        public ICommand AddNewRecordCommand { get; private set; }
        public ICommand PrintCashingHistoryCommand { get; private set; }
        public ICommand ShareCashingHistoryCommand { get; private set; }
        public ICommand RefreshCommad { get; private set; }
        public ICommand FilterParteneriCommand { get; private set; }

        private bool _filteredChitanta;
        /// <summary>
        /// Set from the partner search dialog; setting it also sets IsRefreshing to true.
        /// </summary>
        public WMPartener SelectedPartener
        {
            get => _partener;
            set
            {
                SetObservedProperty(ref _partener, value);
                IsRefreshing = true;
            }
        }

        /// <summary>
        /// When true, the refresh includes IncasareChitanta documents in the type filter.
        /// </summary>
        public bool FilteredChitanta
        {
            get => _filteredChitanta;
            set
            {
                SetObservedProperty(ref _filteredChitanta, value);
                IsRefreshing = true;
            }
        }

        private bool _filteredBanca;
        /// <summary>
        /// When true, the refresh includes IncasareBanca documents, which are the groups marked
        /// PlataPrinBanca and counted in TotalPOS.
        /// </summary>
        public bool FilteredBanca
        {
            get => _filteredBanca;
            set
            {
                SetObservedProperty(ref _filteredBanca, value);
                IsRefreshing = true;
            }
        }

        private bool _filteredAvansDecont;
        /// <summary>
        /// When true, the refresh includes AvansDecont documents, which are grouped as non-bank and
        /// so count toward TotalCashings.
        /// </summary>
        public bool FilteredAvansDecont
        {
            get => _filteredAvansDecont;
            set
            {
                SetObservedProperty(ref _filteredAvansDecont, value);
                IsRefreshing = true;
            }
        }


        private bool _IsRefreshing;
        /// <summary>
        /// Set to true by the partner, date-range and document-type setters, and set back to false
        /// in the finally block of ExecuteRefreshCommand, whether the refresh succeeds or fails.
        /// </summary>
        public bool IsRefreshing
        {
            get => _IsRefreshing;
            set { SetObservedProperty(ref _IsRefreshing, value); }
        }

        private DateInterval _dateRange;
        /// <summary>
        /// From and To are sent as the bounds of the API request, shown in the borderou prompt and
        /// passed to BorderouPrintJob.
        /// </summary>
        public DateInterval DateRange
        {
            get => _dateRange;
            set
            {
                SetObservedProperty(ref _dateRange, value);
                IsRefreshing = true;
            }
        }


        private string _UserName;
        /// <summary>
        /// Holds the current user's UserID and is passed to BorderouPrintJob as the name on the
        /// printed list.
        /// </summary>
        public string UserName
        {
            get => _UserName;
            set { SetObservedProperty(ref _UserName, value); }
        }

        /// <summary>
        /// Net of the non-bank groups: cash receipts minus cash payments, over the groups currently
        /// in Items.
        /// </summary>
        private double _totalCashings;

        public double TotalCashings
        {
            get => _totalCashings;
            set { SetObservedProperty(ref _totalCashings, value); }
        }


        private double _totalPos;
        /// <summary>
        /// Net of the bank groups: bank receipts minus bank payments, computed the same way as
        /// TotalCashings.
        /// </summary>
        public double TotalPOS
        {
            get => _totalPos;
            set { SetObservedProperty(ref _totalPos, value); }
        }


        private string _RecordsNumber;
        /// <summary>
        /// Display text in the form "N records", where N is the number of grouped documents, not
        /// the number of invoice lines.
        /// </summary>
        public string RecordsNumber
        {
            get => _RecordsNumber;
            set { SetObservedProperty(ref _RecordsNumber, value); }
        }


        private IEnumerable<GroupedCashingItemViewModel> _items;
        /// <summary>
        /// The private setter raises the change notification by hand; the refresh assigns a new
        /// sorted array instead of changing the collection in place.
        /// </summary>
        public IEnumerable<GroupedCashingItemViewModel> Items
        {
            get => _items;
            private set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        #endregion

        #region IHasCollectionViewModel        

        public IHasCollectionView View { get; set; }


        #endregion

        #region Constructors 

        private IOutgoingService _outService;
        private INomenclatoareService _nomenclatoareService;
        /// <summary>
        /// The default range runs from one month before now up to now. Banca starts on. Chitanta
        /// and AvansDecont take opposite values depending on whether the firm config has a
        /// non-blank TreasuryName. Each filter assignment here also sets IsRefreshing to true.
        /// </summary>
        public CashingsViewModel(IOutgoingService outService, INomenclatoareService nomenclatoareService)
        {
            DateRange = new DateInterval() { From = DateTime.Now.AddMonths(-1), To = DateTime.Now };
            // The same type and key are passed to Unsubscribe in OnDispose, so both must change
            // together.
            MessagingCenter.Subscribe<IncasarePlataClientViewModel>(this, "OnNewCashing", OnNewCashing);
            _outService = outService;
            _nomenclatoareService = nomenclatoareService;
            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
            PrintCommand = new BaseCommand(ExecutePrintCommand);
            AddNewRecordCommand = new BaseCommand(ExecuteAddNewRecordCommand);
            PrintCashingHistoryCommand = new BaseCommand(ExecutePrintCashingHistoryCommand);
            ShareCashingHistoryCommand = new BaseCommand(ExecuteShareCashingHistoryCommand, CanExecuteShareCashingHistoryCommand);
            RefreshCommad = new BaseCommand(ExecuteRefreshCommand);
            FilterParteneriCommand = new BaseCommand(ExecuteFilterParteneriCommand);
            FilteredBanca = true;
            // Example: TreasuryName "X" gives FilteredChitanta true and FilteredAvansDecont false;
            // a null config or blank name gives false and true.
            FilteredChitanta = !string.IsNullOrWhiteSpace(App.AuthenticationService.CurrentUserFirmaConfig?.TreasuryName);
            FilteredAvansDecont = string.IsNullOrWhiteSpace(App.AuthenticationService.CurrentUserFirmaConfig?.TreasuryName);
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
            // Items is still null at this point, so the ?? fallback yields "0 records".
            RecordsNumber = $"{Items?.Count() ?? 0} records";
        }

        private bool CanExecuteShareCashingHistoryCommand(object arg)
        {
            return false;
        }

        /// <summary>
        /// Opens the partner search page modally. Only the Primary button with a chosen partner
        /// replaces SelectedPartener; any other outcome keeps the current filter.
        /// </summary>
        private async void ExecuteFilterParteneriCommand(object obj)
        {
            try
            {
                var dlPart = new SearchParteneriPage(_nomenclatoareService, false, false);

                var result = await dlPart.Show(Application.Current.MainPage.Navigation, true);
                if (result == DialogButtonType.Primary && dlPart.Partener != null)
                {
                    SelectedPartener = dlPart.Partener;
                }

                IsBusy = false;
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally { IsBusy = false; }
        }

        private async void ExecuteShareCashingHistoryCommand(object obj)
        {
            try
            {

            }
            finally { IsBusy = false; }
        }

        /// <summary>
        /// Asks for confirmation with three buttons. Only the third button ("Renunță") cancels; any
        /// other answer goes on to build and print the borderou for DateRange.
        /// </summary>
        private async void ExecutePrintCashingHistoryCommand(object obj)
        {
            try
            {
                var result = await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Borderou", $"Doriți să imprimați Borderoul pe perioada :\n{DateRange.From.ToShortDateString()} -  {DateRange.To.ToShortDateString()} ?", false, "Da", "Nu", "Renunță");
                if (result == DialogButtonType.Third)
                {
                    return;
                }
                IsBusy = true;
                // Loads the thermal template configured for the BorderouIncasari document type
                // from the local printing service.
                var thermalTemplateConfig = App.LocalPrintingService.GetThermalTemplateConfig(ThermalPrinterTemplateConfig.DocumentType.BorderouIncasari);
                // Builds one borderou line per grouped document, converting ValDoc from double to
                // decimal, and passes a copy count of 1. Items must already be loaded by a
                // refresh; if it is null, Select throws here and the exception goes to the catch
                // block.
                BasePrintJob basePrintJob = new BorderouPrintJob(UserName, DateRange.From, DateRange.To, Items.Select(x => new BorderouPrintJob.BorderouIncasare()
                {
                    DataIncasare = x.DataDoc,
                    DenumireClient = x.DenumireClient,
                    NumarChitanta = x.NrDoc,
                    SerieChitanta = x.SerieDoc,
                    Total = (decimal)x.ValDoc,
                    IncasarePrinBanca = x.PlataPrinBanca,
                    TipTranzactie = x.TipTranzactie
                }).ToList(), thermalTemplateConfig, 1);

                // The printing dialog receives the finished job and is awaited, so IsBusy stays
                // true until the dialog closes.
                await new PrintingDialog(basePrintJob, true).Show(Application.Current.MainPage.Navigation, true);
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally { IsBusy = false; }
        }

        /// <summary>
        /// Re-runs the refresh whenever an IncasarePlataClientViewModel sends "OnNewCashing", so
        /// the list and totals include the new record.
        /// </summary>
        private void OnNewCashing(IncasarePlataClientViewModel model)
        {
            RefreshCommad?.Execute(null);
        }
        /// <summary>
        /// obj must be the CODTrezor1 of a group as a boxed int; any other type makes the cast
        /// throw into the catch block.
        /// </summary>
        private async void ExecutePrintCommand(object obj)
        {
            try
            {
                var id = (int)obj;
                // If no group has this id, chitanta is null and the dialog text below throws,
                // which lands in the catch block.
                var chitanta = Items.Where(x => x.CODTrezor1 == id).FirstOrDefault();
                var result = await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Încasare", $"Doriți să imprimați chitanța:\n" +
                    $"{chitanta.SerieDoc} {chitanta.NrDoc} / {chitanta.DataDoc.ToShortDateString()} ?", false, "Da", "Nu", "Renunță");
                // As in the borderou command, only the third button cancels; the first two both
                // proceed to print.
                if (result == DialogButtonType.Third)
                {
                    return;
                }
                IsBusy = true;

                BasePrintJob basePrintJob = null;
                // Cash receipts print with the receipt template and bank receipts with the POS
                // template, both as POSPrintJob with the same field mapping and a copy count of 2.
                if (!chitanta.PlataPrinBanca)
                {
                    // Delegat is the logged-in user's first and last name. CFClient uses CFAdresa
                    // when it is not blank and falls back to CFPrincipal otherwise. Operatie maps
                    // Incasare to Incasare and every other transaction type to Plata.
                    basePrintJob = new POSPrintJob(App.LocalPrintingService.GetThermalTemplateConfig(ThermalPrinterTemplateConfig.DocumentType.Chitanta), 2)
                    {
                        Delegat = (App.AuthenticationService.CurrentUser.User.FirstName + " " + App.AuthenticationService.CurrentUser.User.LastName),
                        SerieChitanta = chitanta.SerieDoc,

                        NumarChitanta = chitanta.NrDoc,
                        ValoareIncasata = (decimal)chitanta.ValDoc,
                        DataChitanta = chitanta.DataDoc,
                        DenumireClient = chitanta.DenumireClient,
                        AdresaClient = chitanta.Adresa,
                        CFClient = string.IsNullOrWhiteSpace(chitanta.CFAdresa) ? chitanta.CFPrincipal : chitanta.CFAdresa,
                        RegComClient = chitanta.RegCom,
                        Operatie = chitanta.TipTranzactie == TipTranzactieEnum.Incasare ? POSPrintJob.TipOperatie.Incasare : POSPrintJob.TipOperatie.Plata,
                        Moneda = "RON"
                    };

                    // A grouped document enumerates the invoice lines added to it during the
                    // refresh. A line with invoice number 1234 becomes a Factura entry numbered
                    // 1234, and a line with a null number becomes an Avans entry numbered 0.
                    foreach (var item in chitanta)
                    {
                        (basePrintJob as POSPrintJob).Facturi.Add(new POSPrintJob.POSPrintJobFacturaData()
                        {
                            Numar = (long)(item.NumarFactura ?? 0),
                            Serie = item.SerieFactura,
                            TipDocument = item.NumarFactura == null ? POSPrintJob.POSPrintJobFacturaData.Tip.Avans :
                                POSPrintJob.POSPrintJobFacturaData.Tip.Factura,
                            Total = item.Valoare,
                        });
                    }

                }
                else if (chitanta.PlataPrinBanca)
                {
                    basePrintJob = new POSPrintJob(App.LocalPrintingService.GetThermalTemplateConfig(ThermalPrinterTemplateConfig.DocumentType.POS), 2)
                    {
                        Delegat = (App.AuthenticationService.CurrentUser.User.FirstName + " " + App.AuthenticationService.CurrentUser.User.LastName),
                        SerieChitanta = chitanta.SerieDoc,

                        NumarChitanta = chitanta.NrDoc,
                        ValoareIncasata = (decimal)chitanta.ValDoc,
                        DataChitanta = chitanta.DataDoc,
                        DenumireClient = chitanta.DenumireClient,
                        AdresaClient = chitanta.Adresa,
                        CFClient = string.IsNullOrWhiteSpace(chitanta.CFAdresa) ? chitanta.CFPrincipal : chitanta.CFAdresa,
                        RegComClient = chitanta.RegCom,
                        Operatie = chitanta.TipTranzactie == TipTranzactieEnum.Incasare ? POSPrintJob.TipOperatie.Incasare : POSPrintJob.TipOperatie.Plata,
                        Moneda = "RON"
                    };

                    foreach (var item in chitanta)
                    {
                        (basePrintJob as POSPrintJob).Facturi.Add(new POSPrintJob.POSPrintJobFacturaData()
                        {
                            Numar = (long)(item.NumarFactura ?? 0),
                            Serie = item.SerieFactura,
                            TipDocument = item.NumarFactura == null ? POSPrintJob.POSPrintJobFacturaData.Tip.Avans :
                                 POSPrintJob.POSPrintJobFacturaData.Tip.Factura,
                            Total = item.Valoare,
                        });
                    }

                }
                // Shows the printing dialog with the job built by whichever branch ran.
                await new PrintingDialog(basePrintJob, true).Show(Application.Current.MainPage.Navigation, true);
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally { IsBusy = false; }
        }

        /// <summary>
        /// Queries the server for the current firm and subunit within DateRange. It then filters
        /// the rows, groups them per document, sorts the groups and recomputes RecordsNumber and
        /// both totals.
        /// </summary>
        private async void ExecuteRefreshCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var result = await MobileRestApi.Instance.IncasariAgent(DataSource.Instance.CurrentWMFirma.Cod, DataSource.Instance.CurrentSubunitate.Cod, new IncasariAgentRequest()
                {
                    From = DateRange.From,
                    To = DateRange.To
                });
                // An unsuccessful response is turned into an exception carrying the server's
                // message, so it is reported through App.ExceptionHandler and Items keeps its
                // previous value.
                if (!result.Success)
                {
                    throw new Exception(result.ErrorMessage);
                }

                var items = result.Items;
                // The partner filter runs before the type filter and compares CodPart with the
                // partner's Cod.
                if (SelectedPartener != null)
                {
                    items = items.Where(x => x.CodPart == SelectedPartener.Cod).ToArray();
                }

                var grouppedItems = new List<GroupedCashingItemViewModel>();

                // Builds the set of document types allowed by the three filter flags.
                var tipuriDeDocumente = new List<Incasare.TipDocumentEnum>();

                if (FilteredAvansDecont)
                {
                    tipuriDeDocumente.Add(Incasare.TipDocumentEnum.AvansDecont);
                }
                if (FilteredBanca)
                {
                    tipuriDeDocumente.Add(Incasare.TipDocumentEnum.IncasareBanca);
                }
                if (FilteredChitanta)
                {
                    tipuriDeDocumente.Add(Incasare.TipDocumentEnum.IncasareChitanta);
                }

                // With every flag off, all three types are allowed, so clearing all filters shows
                // everything instead of an empty list.
                if (tipuriDeDocumente.Count == 0)
                {
                    tipuriDeDocumente = new List<TipDocumentEnum>() { TipDocumentEnum.IncasareBanca, TipDocumentEnum.AvansDecont, TipDocumentEnum.IncasareChitanta };
                }

                items = items.Where(x => tipuriDeDocumente.Contains(x.TipDocument)).ToArray();


                // Rows sharing a CODTrezor1 belong to one document. For example, rows (7, invoice
                // A), (7, invoice B) and (9, advance) give two groups: group 7 with two lines and
                // group 9 with one.
                for (int i = 0; i < items.Length; i++)
                {
                    var item = items[i];
                    // The linear search over the groups built so far finds the group for this
                    // row's CODTrezor1, if one exists.
                    var record = grouppedItems.Where(x => x.CODTrezor1 == item.CODTrezor1).FirstOrDefault();
                    if (record == null)
                    {
                        // The header fields and ValDoc come from the first row seen for the
                        // document; later rows of the same document only add lines and do not
                        // change ValDoc. PlataPrinBanca is true only for the IncasareBanca type.
                        record = new GroupedCashingItemViewModel()
                        {
                            CODTrezor1 = item.CODTrezor1,
                            CODTrezor = item.CODTrezor,
                            DataDoc = item.DataDoc,
                            CodPers = item.CodPers,
                            Nume = item.Nume,
                            Prenume = item.Prenume,
                            SerieDoc = item.SerieDoc,
                            NrDoc = item.NrDoc,
                            CodPart = item.CodPart,
                            DenumireClient = item.DenumireClient,
                            RegCom = item.RegCom,
                            CFPrincipal = item.CFPrincipal,
                            CFAdresa = item.CFAdresa,
                            Strada = item.Strada,
                            Localitate = item.Localitate,
                            Judet = item.Judet,
                            CodPostal = item.CodPostal,
                            Bloc = item.Bloc,
                            Scara = item.Scara,
                            Etaj = item.Etaj,
                            Apart = item.Apart,
                            Nr2 = item.Nr2,
                            Nr1 = item.Nr1,
                            Adresa = item.Adresa,
                            PlataPrinBanca = item.TipDocument == Incasare.TipDocumentEnum.IncasareBanca,
                            ValDoc = item.ValDoc,
                            TipTranzactie = item.TipTranzactie,
                            Descriere = item.TipTranzactie == Incasare.TipTranzactieEnum.Plata ? "Plată" : "Încasare"
                        };
                        grouppedItems.Add(record);
                    }

                    // The line description reads "Avans" only for the Avans meaning.
                    // ModificareAvans and every other meaning show the invoice series, number and
                    // date, and a null DataFactura leaves the date part empty.
                    var cashingItem = new CashingViewModel()
                    {
                        NumarFactura = item.NumarFactura,
                        CodFactura = item.CodFactura,
                        DataFactura = item.DataFactura,
                        SerieFactura = item.SerieFactura,
                        IndexLocal = item.IndexLocal,
                        Valoare = item.Valoare,
                        Descriere = item.Semnificatie == IncasareLinie.SemnificatieEnum.ModificareAvans ? $"Factura: {item.SerieFactura} {item.NumarFactura}/{item.DataFactura?.ToShortDateString()}" :
                            item.Semnificatie == IncasareLinie.SemnificatieEnum.Avans ? $"Avans" :
                            $"Factura: {item.SerieFactura} {item.NumarFactura}/{item.DataFactura?.ToShortDateString()}"
                    };
                    record.Add(cashingItem);

                }

                // Sorts by newest DataDoc first and, within the same date, by higher NrDoc first.
                Items = grouppedItems.OrderByDescending(x => x.DataDoc).ThenByDescending(x => x.NrDoc).ToArray();
                RecordsNumber = $"{Items?.Count() ?? 0} records";

                // Totals split by transaction type and by bank flag. For example, cash receipts of
                // 500 and 200, a cash payment of 100 and a bank receipt of 300 give TotalCashings
                // 600 and TotalPOS 300.
                var totalIncasariCuChitantaBon = Items.Where(x => x.TipTranzactie == Incasare.TipTranzactieEnum.Incasare && !x.PlataPrinBanca).Sum(x => x.ValDoc);
                var totalIncasariCuPOS = Items.Where(x => x.TipTranzactie == Incasare.TipTranzactieEnum.Incasare && x.PlataPrinBanca).Sum(x => x.ValDoc);

                var totalPlatiCuChitanta = Items.Where(x => x.TipTranzactie == Incasare.TipTranzactieEnum.Plata && !x.PlataPrinBanca).Sum(x => x.ValDoc);
                var totalPlatiCuPOS = Items.Where(x => x.TipTranzactie == Incasare.TipTranzactieEnum.Plata && x.PlataPrinBanca).Sum(x => x.ValDoc);


                TotalCashings = totalIncasariCuChitantaBon - totalPlatiCuChitanta;
                TotalPOS = totalIncasariCuPOS - totalPlatiCuPOS;
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally
            {
                // Both flags are cleared even after a failure, so a busy indicator or refresh
                // spinner bound to them stops.
                IsBusy = false;
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// Creates the entry page's view model with this view model's services, pushes the page and
        /// then runs its ClientSelectedCommand, so entry starts with choosing a client. IsBusy is
        /// not set by this command.
        /// </summary>
        private async void ExecuteAddNewRecordCommand(object obj)
        {
            try
            {
                var view = new IncasarePlataClientView() { BindingContext = new IncasarePlataClientViewModel(_outService, _nomenclatoareService) };
                await Application.Current.MainPage.Navigation.PushAsync(view);
                (view.BindingContext as IncasarePlataClientViewModel)?.ClientSelectedCommand.Execute(null);
            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
        }

        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                IsBusy = true;

            }
            catch (Exception e)
            {
                await App.ExceptionHandler(e);
            }
            finally { IsBusy = false; }
        }


        #endregion

        #region Methods/Functions 
        /// <summary>
        /// Removing the "OnNewCashing" subscription stops MessagingCenter from calling OnNewCashing
        /// on this instance after it is disposed.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            MessagingCenter.Unsubscribe<IncasarePlataClientViewModel>(this, "OnNewCashing");
        }


        #endregion






    }
}
