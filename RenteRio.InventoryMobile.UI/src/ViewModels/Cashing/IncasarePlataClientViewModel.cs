/*
 * Lists the unpaid outgoing invoices of a chosen client, keeps running totals over them, records a
 * collection or payment against the selected rows and prints the confirmation documents the server
 * returns. Picking a partner loads its full record into CurrentClient, and that setter triggers
 * the search, which rebuilds Items with every row selected and subscribes to each row's
 * PropertyChanged so TotalIncasare follows the selection. The cashing command turns the selected
 * rows into request lines, asks for amount, method and date in a dialog, applies a cash limit,
 * posts the operation, broadcasts "OnNewCashing", prints each returned document and always reruns
 * the search. A separate command fetches one invoice by id and prints it.
 */
using RenteRio.InventoryMobile.Core;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using RenteRio.WinMENTOR.Sdk;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs;
using RenteRio.InventoryMobile.Core.Enums;
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.WinMENTOR.API.Models.Incasari.Requests;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.WinMENTOR.API.Models.Incasari.Responses;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.XamarinForms;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri;

namespace RenteRio.InventoryMobile.UI.ViewModels.Cashing
{
    public class IncasarePlataClientViewModel : BaseViewModel
    {
        #region Fields
        private decimal _totalFacturi;
        private decimal _totalFacturiRetur;
        private decimal _totalIncasare;
        private string _UserName;
        private string _RecordsNumber;
        private WMPartener _CurrentClient;
        private bool _IsRefreshing;
        /// <summary>
        /// Row list for the current client: null until a client has been loaded and again after the
        /// client is cleared; rows created by the search carry the ItemPropertyChanged handler.
        /// </summary>
        private IEnumerable<FacturaIesireHeaderFullViewModel> _headers;
        #endregion

        #region Properties
        /// <summary>
        /// Sum of the non-negative rests of all loaded rows; set only by the search.
        /// </summary>
        public decimal TotalFacturi
        {
            get => _totalFacturi;
            set => SetObservedProperty(ref _totalFacturi, value);
        }

        /// <summary>
        /// Sum of the negative rests, so it is zero or below; set only by the search.
        /// </summary>
        public decimal TotalFacturiRetur
        {
            get => _totalFacturiRetur;
            set => SetObservedProperty(ref _totalFacturiRetur, value);
        }

        /// <summary>
        /// Sum of the rests of the selected rows, recomputed after each load and on every Selected
        /// change. With rests 300, 200 and -50 all selected it is 450; deselecting the 200 row
        /// makes it 250.
        /// </summary>
        public decimal TotalIncasare
        {
            get => _totalIncasare;
            set => SetObservedProperty(ref _totalIncasare, value);
        }

        public string UserName
        {
            get => _UserName;
            set => SetObservedProperty(ref _UserName, value);
        }

        /// <summary>
        /// Display text such as "3 records", written after each successful load.
        /// </summary>
        public string RecordsNumber
        {
            get => _RecordsNumber;
            set => SetObservedProperty(ref _RecordsNumber, value);
        }

        /// <summary>
        /// Storing a client always runs the search afterwards, so assigning the same client reloads
        /// its list and assigning null clears it. SearchCommand is created in the constructor,
        /// before any outside assignment can happen.
        /// </summary>
        public WMPartener CurrentClient
        {
            get => _CurrentClient;
            set
            {
                SetObservedProperty(ref _CurrentClient, value);
                SearchCommand.Execute(null);
            }
        }

        /// <summary>
        /// This class only ever sets it to false, at the end of each search.
        /// </summary>
        public bool IsRefreshing
        {
            get => _IsRefreshing;
            set => SetObservedProperty(ref _IsRefreshing, value);
        }

        public ICommand SearchCommand { get; private set; }

        public ICommand OnItemSelectedCommand { get; private set; }

        public ICommand PrintCommand { get; private set; }

        public ICommand CashingCommand { get; private set; }

        public ICommand ClientSelectedCommand { get; private set; }

        public ICommand OnMenuCommand { get; private set; }

        /// <summary>
        /// The private setter raises the change notification itself, on every assignment, including
        /// null.
        /// </summary>
        public IEnumerable<FacturaIesireHeaderFullViewModel> Items
        {
            get => _headers;
            private set
            {
                _headers = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        /// <summary>
        /// Used only to list the client's invoice headers; the nomenclature service handles partner
        /// search and lookup.
        /// </summary>
        private readonly IOutgoingService _service;
        private readonly INomenclatoareService _nomenclatoareService;
        #endregion

        public IncasarePlataClientViewModel(IOutgoingService service, INomenclatoareService nomenclatoareService)
        {
            _service = service;
            _nomenclatoareService = nomenclatoareService;

            // Null when there is no signed-in user or the user has no user record.
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;

            // All commands are built here so the CurrentClient setter and the cashing finally
            // block can call SearchCommand.
            SearchCommand = new BaseCommand(ExecuteSearchCommand);
            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
            PrintCommand = new BaseCommand(ExecutePrintCommand);
            CashingCommand = new BaseCommand(ExecuteCashingCommand);
            ClientSelectedCommand = new BaseCommand(ExecuteClientSelectedCommand);
            OnMenuCommand = new BaseCommand(ExecuteOnMenuCommand);
        }

        /// <summary>
        /// Toggles the whole list: if every row is selected, all are deselected, otherwise all are
        /// selected. An empty list counts as all selected and nothing changes; with no list (no
        /// client chosen yet) nothing changes either.
        /// </summary>
        private void ExecuteOnMenuCommand(object obj)
        {
            if (Items == null)
                return;

            if (Items.All(x => x.Selected))
            {
                foreach (var item in Items)
                    item.Selected = false;
            }
            else
            {
                foreach (var item in Items)
                    item.Selected = true;
            }
        }

        /// <summary>
        /// Builds one request line per selected row, opens the amount dialog, checks the cash
        /// limit, posts and prints. The finally block reruns the search on every path, including
        /// cancel, limit rejection and errors, so the list reflects the server state.
        /// </summary>
        private async void ExecuteCashingCommand(object obj)
        {
            try
            {
                IsBusy = true;

                var facturi = new List<IncasareNouaFacturaDto>();

                // A null Items (no client loaded) makes Where throw, and the exception goes to
                // App.ExceptionHandler; with no selected rows the list is empty and the dialog
                // suggests 0.
                var facturiDeIncasat = Items.Where(x => x.Selected).ToArray();

                foreach (var item in facturiDeIncasat)
                {
                    // A negative rest is sent as a payment (Plata) and any other rest, zero
                    // included, as a collection (Incasare); for example -120 gives Plata and 80
                    // gives Incasare.
                    var inc = new IncasareNouaFacturaDto()
                    {
                        CodFactura = item.Cod,
                        DataFactura = item.DataDocument,
                        NumarFactura = item.NumarFactura,
                        SerieFactura = item.SerieFactura,
                        Rest = item.RestDePlata,
                        TipOperatiune = item.RestDePlata < 0 ? IncasareNouaFacturaDto.TipOperatiuneEnum.Plata : IncasareNouaFacturaDto.TipOperatiuneEnum.Incasare
                    };

                    facturi.Add(inc);
                }

                // The suggested amount nets payments against collections: rests 500 and -120
                // suggest 380. The advance permission flag is false when there is no current user,
                // and the dialog opens with Cash and RON.
                var dlgSuma = new MetodaDePlataIncasareView("Introduceți suma încasată", facturi.Sum(x => x.Rest), 
                    App.AuthenticationService.CurrentUser?.Can(Permission.AvansFactura) ?? false, MetodaDePlata.Cash, "RON");

                // Any answer other than Confirm stops here, before anything is sent.
                if (await dlgSuma.Show(Application.Current.MainPage.Navigation) != DialogButtonType.Confirm)
                    return;

                var valoare = dlgSuma.Valoare;
                var metoda = dlgSuma.MetodaDePlata;
                var dataIncasare = dlgSuma.DataIncasare;

                if (metoda == MetodaDePlata.Cash)
                {
                    var totalIncasare = facturi.Where(x => x.TipOperatiune == IncasareNouaFacturaDto.TipOperatiuneEnum.Incasare).Sum(x => x.Rest);

                    var totalPlata = facturi.Where(x => x.TipOperatiune == IncasareNouaFacturaDto.TipOperatiuneEnum.Plata).Sum(x => x.Rest);

                    // The cash limit is 10000 for a natural person and 5000 otherwise; it applies
                    // only when the chosen method is Cash.
                    decimal maximPlata = CurrentClient.PersoanaFizica ? 10000 : 5000;

                    // Cash only. Payments (negative rests) are compared by absolute size, and the
                    // collection check uses the entered amount. For example, a company (limit
                    // 5000) with 12000 owed and 6000 entered gives 6000 > 5000 and is blocked.
                    if (Math.Abs(totalPlata) > maximPlata || (valoare > maximPlata))
                    {
                        // The limit is shown to the user and nothing is sent to the server.
                        await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Nu puteți încasa / plătii sume mai mari de {maximPlata} RON", false, "Renunță", "Reîncearcă");
                        return;
                    }
                }

                // Cash maps to Numerar and any other method to LaBanca. Each line carries its
                // row's full rest, while TotalIncasat is the amount entered in the dialog.
                var result = await MobileRestApi.Instance.IncasareNoua(DataSource.Instance.CurrentWMFirma.Cod, DataSource.Instance.CurrentSubunitate.Cod,
                    new IncasareNouaRequest()
                    {
                        CodExternPartener = CurrentClient.CodExtern,
                        CodFiscal = CurrentClient.CodFiscal,
                        CodInternPartener = CurrentClient.CodIntern,
                        DataIncasare = dataIncasare,
                        TotalIncasat = valoare,
                        TipPlata = metoda == MetodaDePlata.Cash ? IncasareNouaRequest.TipPlataEnum.Numerar : IncasareNouaRequest.TipPlataEnum.LaBanca,
                        Facturi = facturi
                    });

                // A failed result becomes an exception, so there is no broadcast and no printing.
                if (!result.Success)
                    throw new Exception(result.ErrorMessage);

                // Sent as soon as the server confirms and before printing, so subscribers are
                // notified even if a print later fails.
                MessagingCenter.Instance.Send(this, "OnNewCashing");

                // One print per returned document. The printed value is the sum of that document's
                // invoice totals, not the amount entered in the dialog.
                foreach(var incasareDoc in result.IncasareDocuments)
                {
                    decimal totalConfirmat = incasareDoc.Facturi.Sum(x => x.Total);

                    BasePrintJob printJob = null;

                    // A receipt uses the Chitanta template; the cash-register branch below fills
                    // the same fields but uses the POS template.
                    if (incasareDoc.TipDocument == IncasareDocumentConfirmareDto.TipDocumentEnum.Chitanta)
                    {
                        var cfgChitanta = App.LocalPrintingService.GetThermalTemplateConfig(ThermalPrinterTemplateConfig.DocumentType.Chitanta);
                        var thermalChitanta = new POSPrintJob(cfgChitanta);

                        // Delegat is the signed-in user's first and last name joined by a space.
                        thermalChitanta.Delegat = App.AuthenticationService.CurrentUser.User.FirstName + " " + App.AuthenticationService.CurrentUser.User.LastName;
                        thermalChitanta.SerieChitanta = incasareDoc.Serie;
                        thermalChitanta.NumarChitanta = incasareDoc.Numar;
                        thermalChitanta.ValoareIncasata = totalConfirmat;
                        // The printed date is the device clock at print time, not the date chosen
                        // in the dialog.
                        thermalChitanta.DataChitanta = DateTime.Now;
                        thermalChitanta.DenumireClient = CurrentClient.Denumire;
                        // A missing address, fiscal code or registration number prints as an empty
                        // string.
                        thermalChitanta.AdresaClient = CurrentClient.SocialAdress?.ToString() ?? "";
                        thermalChitanta.CFClient = CurrentClient.CodFiscal ?? string.Empty;
                        thermalChitanta.RegComClient = CurrentClient.RegCom ?? string.Empty;
                        thermalChitanta.Operatie = incasareDoc.TipOperatiune == IncasareDocumentConfirmareDto.TipOperatiuneEnum.Incasare ? 
                            POSPrintJob.TipOperatie.Incasare : POSPrintJob.TipOperatie.Plata;
                        thermalChitanta.Moneda = incasareDoc.Moneda;

                        // Avans and Aviz keep their own line type, every other type prints as
                        // Factura, and the total is converted to double for the print job.
                        foreach (var incFact in incasareDoc.Facturi)
                            thermalChitanta.Facturi.Add(new POSPrintJob.POSPrintJobFacturaData()
                            {
                                Numar = incFact.Numar,
                                Serie = incFact.Serie,
                                TipDocument = incFact.TipDocument == IncasareDocumentConfirmareFacturaDto.Tip.Avans ? POSPrintJob.POSPrintJobFacturaData.Tip.Avans :
                                    (incFact.TipDocument == IncasareDocumentConfirmareFacturaDto.Tip.Aviz ? POSPrintJob.POSPrintJobFacturaData.Tip.Aviz :
                                        POSPrintJob.POSPrintJobFacturaData.Tip.Factura),
                                Total = (double)incFact.Total
                            });

                        printJob = thermalChitanta;
                    }
                    else if (incasareDoc.TipDocument == IncasareDocumentConfirmareDto.TipDocumentEnum.ChitantaCasaMarcat)
                    {
                        // Fields are filled exactly as in the receipt branch; only the template
                        // differs.
                        var cfgPOS = App.LocalPrintingService.GetThermalTemplateConfig(ThermalPrinterTemplateConfig.DocumentType.POS);
                        var thermalPOS = new POSPrintJob(cfgPOS);

                        thermalPOS.Delegat = App.AuthenticationService.CurrentUser.User.FirstName + " " + App.AuthenticationService.CurrentUser.User.LastName;
                        thermalPOS.SerieChitanta = incasareDoc.Serie;
                        thermalPOS.NumarChitanta = incasareDoc.Numar;
                        thermalPOS.ValoareIncasata = totalConfirmat;
                        thermalPOS.DataChitanta = DateTime.Now;
                        thermalPOS.DenumireClient = CurrentClient.Denumire;
                        thermalPOS.AdresaClient = CurrentClient.SocialAdress?.ToString() ?? "";
                        thermalPOS.CFClient = CurrentClient.CodFiscal ?? string.Empty;
                        thermalPOS.RegComClient = CurrentClient.RegCom ?? string.Empty;
                        thermalPOS.Operatie = incasareDoc.TipOperatiune == IncasareDocumentConfirmareDto.TipOperatiuneEnum.Incasare ?
                            POSPrintJob.TipOperatie.Incasare : POSPrintJob.TipOperatie.Plata;
                        thermalPOS.Moneda = incasareDoc.Moneda;

                        foreach (var incFact in incasareDoc.Facturi)
                            thermalPOS.Facturi.Add(new POSPrintJob.POSPrintJobFacturaData()
                            {
                                Numar = incFact.Numar,
                                Serie = incFact.Serie,
                                TipDocument = incFact.TipDocument == IncasareDocumentConfirmareFacturaDto.Tip.Avans ? POSPrintJob.POSPrintJobFacturaData.Tip.Avans :
                                    (incFact.TipDocument == IncasareDocumentConfirmareFacturaDto.Tip.Aviz ? POSPrintJob.POSPrintJobFacturaData.Tip.Aviz :
                                        POSPrintJob.POSPrintJobFacturaData.Tip.Factura),
                                Total = (double)incFact.Total
                            });

                        printJob = thermalPOS;
                    }

                    // Each printing dialog is awaited before the next document, so documents print
                    // one at a time in server order.
                    await new PrintingDialog(printJob, true).Show(Application.Current.MainPage.Navigation);
                }
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                SearchCommand.Execute(null);
                IsBusy = false;
            }
        }

        /// <summary>
        /// The parameter must be a boxed int holding the invoice id; anything else throws inside
        /// the try and reaches the handler. The full invoice for the current firm and subunit is
        /// printed with the Factura template. IsBusy is reset at the end, but this method never
        /// sets it.
        /// </summary>
        private async void ExecutePrintCommand(object obj)
        {
            try
            {
                int id = (int)obj;

                var result = await MobileRestApi.Instance.GetFacturaIesire(new FacturaIesireRequest()
                {
                    Cod = DataSource.Instance.CurrentWMFirma.Cod,
                    CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                    Id = id,
                    Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat
                });

                if (!result.Success)
                    throw new Exception(result.ErrorMessage);

                // A successful reply can still lack the invoice; that case is reported with the
                // requested id.
                if (result.Factura == null)
                    throw new Exception($"Factură inexistentă (Id: {id}) ");

                var cfg = App.LocalPrintingService.GetThermalTemplateConfig(ThermalPrinterTemplateConfig.DocumentType.Factura);
                var thermal = new FacturaPrintJob(result.Factura, cfg);

                await new PrintingDialog(thermal, true).Show(Application.Current.MainPage.Navigation);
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
        /// Opens the partner search and acts only on PrimaryOK with a partner chosen; a cancel
        /// leaves the current client and list untouched.
        /// </summary>
        private async void ExecuteClientSelectedCommand(object obj)
        {
            try
            {
                var dlPart = new SearchParteneriPage(_nomenclatoareService, false, false);
                if (await dlPart.Show(Application.Current.MainPage.Navigation) == DialogButtonType.PrimaryOK && dlPart.Partener != null)
                {
                    // The full partner is reloaded by code because the search page result is not
                    // used directly; assigning it below triggers the invoice search through the
                    // CurrentClient setter.
                    var response = await _nomenclatoareService.GetPartener(DataSource.Instance.CurrentWMFirma.Cod, dlPart.Partener.Cod);
                    // A transport failure and an application-level failure are reported with
                    // different detail: the HTTP reason phrase or the server's error message.
                    if (!response.IsSuccessStatusCode)
                        throw new Exception("Eroare la citirea partenerului: " + response.OriginalResponse.ReasonPhrase);

                    if (!response.Data.Success)
                        throw new Exception("Eroare la citirea partenerului: " + response.Data.ErrorMessage);

                    CurrentClient = response.Data.Partener;
                }

                IsBusy = false;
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
        /// The cast runs inside the try, so a non-int parameter goes to the exception handler;
        /// IsBusy is cleared in every case.
        /// </summary>
        private async void ExecuteOnItemSelectedCommand(object obj)
        {
            try
            {
                IsBusy = true;

                int itemId = (int)obj;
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
        /// Reloads the unpaid invoices of CurrentClient into Items and recomputes all totals. With
        /// no client it only clears the list. IsBusy and IsRefreshing are cleared on every path.
        /// </summary>
        private async void ExecuteSearchCommand(object obj)
        {
            try
            {
                IsBusy = true;

                App.AuthenticationService.CurrentUser?.Can(Permission.AvansFactura);

                // Handlers are detached before the list is dropped so old rows can no longer
                // change TotalIncasare. The totals and the record count keep their last values.
                if (CurrentClient == null)
                {
                    if (Items != null && Items.Any())
                    {
                        foreach (var item in Items)
                            item.PropertyChanged -= ItemPropertyChanged;
                    }

                    Items = null;

                    return;
                }

                // Asks for the current firm's documents of this client in the month directory
                // derived from today's date, limited to invoices not fully collected.
                var request = new HeadersFacturiIesiriClientRequest()
                {
                    Cod = DataSource.Instance.CurrentWMFirma.Cod,
                    IdClient = CurrentClient.Cod,
                    Luna = Utils.GetWinMENTORDirectoryFromDate(DateTime.Now),
                    Neincasate = true
                };

                var response = await _service.HeadersFacturiIesiriClient(request);

                // Transport failure; the next check covers a reply the server marks as
                // unsuccessful.
                if (!response.IsSuccessStatusCode)
                    throw new Exception(response.StatusMessage);

                if (!response.Data.Success)
                    throw new Exception(response.Data.ToString());

                var returnList = new List<FacturaIesireHeaderFullViewModel>();

                foreach (var item in response.Data.Items)
                {
                    // Every row starts selected, so right after a load TotalIncasare equals the
                    // sum of all rests. The address is the client address whose CodUnic matches
                    // the row's location key, or null if none matches.
                    var model = new FacturaIesireHeaderFullViewModel()
                    {
                        Cod = item.Cod,
                        Client = item.Client.Denumire,
                        DataDocument = item.DataDocument,
                        NumarAviz = item.NumarAviz,
                        TipDocIesireFactura = (TipDocIesireFactura)item.TipFact,
                        FkeyLocatie = item.FkeyLocatie,
                        FKPartener = item.FKPartener,
                        Observatii = item.Observatii,
                        RestDePlata = item.RestDePlata,
                        Termen = item.Termen,
                        Tva = item.Tva,
                        TVALaIncasare = item.TVALaIncasare,
                        Valoare = item.Valoare,
                        NumarFactura = item.NumarFactura,
                        Adresa = item.Client.Addresses.Where(x => x.CodUnic == item.FkeyLocatie).FirstOrDefault()?.ToString(),
                        SerieFactura = item.SerieFactura,
                        Total = item.Total,
                        Selected = true
                    };
                    // The subscription keeps TotalIncasare in step with row selection through
                    // ItemPropertyChanged.
                    model.PropertyChanged += ItemPropertyChanged;
                    returnList.Add(model);
                }

                // Items is assigned before the totals because every total below reads from Items.
                Items = returnList;

                // Rests 300, 200 and -50 give TotalFacturi 500, TotalFacturiRetur -50,
                // TotalIncasare 450 and "3 records".
                TotalFacturi = Items.Where(x => x.RestDePlata >= 0).Sum(x => x.RestDePlata);
                TotalFacturiRetur = Items.Where(x => x.RestDePlata < 0).Sum(x => x.RestDePlata);
                TotalIncasare = Items.Where(x => x.Selected).Sum(x => x.RestDePlata);
                RecordsNumber = $"{Items?.Count() ?? 0} records";
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                IsBusy = false;
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// Only changes to Selected trigger a recount, and the sum always runs over the current
        /// Items. Other row property changes are ignored.
        /// </summary>
        private void ItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(FacturaIesireHeaderFullViewModel.Selected))
            {
                TotalIncasare = Items.Where(x => x.Selected).Sum(x => x.RestDePlata);
            }
        }
    }
}
