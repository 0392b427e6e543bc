/*
 * Shows a chosen client's unpaid outgoing invoices and lets the user collect a payment on one or
 * print it. Assigning CurrentClient runs the search. The search fills Items, Total and
 * RecordsNumber from the outgoing service. Cashing and printing each fetch a fresh copy of the
 * invoice by its Cod from MobileRestApi before acting. Cashing then records the payment, sends the
 * "OnNewCashing" message, prints a receipt and always re-runs the search. Every request uses the
 * current firm and subunit held in DataSource.Instance.
 */
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.Http;
using RenteRio.InventoryMobile.Core;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs;
using RenteRio.InventoryMobile.Core.Services.Requests.Outgoing;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.API.Models.Iesiri.Responses;
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using RenteRio.XamarinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri;

public class SearchIesiriClientViewModel : BaseViewModel
{
    private decimal _total;
    private string _UserName;
    private string _RecordsNumber;
    private WMPartener _CurrentClient;
    private bool _IsRefreshing;
    private IEnumerable<FacturaIesireHeaderFullViewModel> _headers;
    private IOutgoingService _service;
    private INomenclatoareService _nomenclatoareService;

    public decimal Total { get => _total; set => SetObservedProperty(ref _total, value, nameof(Total)); }

    public string UserName { get => _UserName; set => SetObservedProperty(ref _UserName, value, nameof(UserName)); }

    public string RecordsNumber { get => _RecordsNumber; set => SetObservedProperty(ref _RecordsNumber, value, nameof(RecordsNumber)); }

    /// <summary>
    /// Every assignment runs SearchCommand, even with the same value or null. A null client makes
    /// the search clear Items.
    /// </summary>
    public WMPartener CurrentClient { get => _CurrentClient;
        set { 
            SetObservedProperty(ref _CurrentClient, value, nameof(CurrentClient)); 
            SearchCommand.Execute(null); }
    }

    public bool IsRefreshing { get => _IsRefreshing; set => SetObservedProperty(ref _IsRefreshing, value, nameof(IsRefreshing)); }

    #region Commands
    public System.Windows.Input.ICommand SearchCommand { get; private set; }
    public System.Windows.Input.ICommand OnItemSelectedCommand { get; private set; }
    public System.Windows.Input.ICommand PrintCommand { get; private set; }
    public System.Windows.Input.ICommand CashingCommand { get; private set; }
    public System.Windows.Input.ICommand ClientSelectedCommand { get; private set; }
    #endregion



    /// <summary>
    /// Raises PropertyChanged on every assignment without comparing values, so setting null also
    /// refreshes the bound list.
    /// </summary>
    public IEnumerable<FacturaIesireHeaderFullViewModel> Items { get => _headers; private set { _headers = value; OnPropertyChanged(nameof(Items)); } }

    /// <summary>
    /// UserName is read from SecurityBLL only once, here. Later user changes are not reflected.
    /// </summary>
    public SearchIesiriClientViewModel(IOutgoingService service, INomenclatoareService nomenclatoareService)
    {
        _service = service;
        _nomenclatoareService = nomenclatoareService;
        UserName = SecurityBLL.CurrentUser?.User?.UserID;
        SearchCommand = new BaseCommand(ExecuteSearchCommand);
        OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
        PrintCommand = new BaseCommand(ExecutePrintCommand);
        CashingCommand = new BaseCommand(ExecuteCashingCommand);
        ClientSelectedCommand = new BaseCommand(ExecuteClientSelectedCommand);
    }

    private async void ExecuteCashingCommand(object obj)
    {
        try
        {
            // The command parameter must be a boxed int holding the invoice Cod. Any other type
            // throws InvalidCastException, which the catch below passes to App.ExceptionHandler.
            int cod = (int)obj;
            // The cached header supplies only the text of the confirmation dialog. The amount and
            // client data come from the server copy fetched below.
            var factura = Items.Where(x => x.Cod == cod).FirstOrDefault();

            var dlgResult = await QuestionDialog.Show(Application.Current.MainPage.Navigation,"Încasare", $"Doriți să încasați factura:\n{factura.SerieFactura} {factura.NumarFactura} / {factura.DataDocument} ?", false, "Da", "Nu", "Renunță");

            // Only Cancel stops here; any other button result goes on to the cashing steps.
            if (dlgResult == DialogButtonType.Cancel) return;

            IsBusy = true;
            var api = MobileRestApi.Instance;
            // Re-reading the invoice gives the current RestDePlata and client details rather than
            // the values cached in Items.
            var res = await api.GetFacturaIesire(new FacturaIesireRequest() { Cod = DataSource.Instance.CurrentWMFirma.Cod, CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod, Id = cod, Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat });
            if (!res.Success)
                throw new Exception(res.ErrorMessage);

            if (res.Factura == null)
                throw new Exception($"Factură inexistentă (Id: {cod}) ");

            // The amount field is prefilled with the invoice's remaining balance, converted to
            // double. The entered value is cast back to decimal below, so it passes through double
            // precision.
            var dlgSuma = new NumericInput(DialogIcon.Question, "Introduceți suma încasată", (double)res.Factura.RestDePlata);

            var suma = await dlgSuma.Show(Application.Current.MainPage.Navigation, true);

            // Closing the amount dialog with anything but OK ends the method; the finally block
            // still refreshes the list.
            if (suma != DialogButtonType.OK) return;
            decimal valoareIncasata=(decimal)dlgSuma.Value;

            var incasare = await MobileRestApi.Instance.IncasareNoua(DataSource.Instance.CurrentWMFirma.Cod, DataSource.Instance.CurrentSubunitate.Cod, new WinMENTOR.API.Models.Incasari.Requests.IncasareNouaRequest()
            {
                CodExternPartener = res.Factura.Client.CodExtern,
                CodFiscal = res.Factura.Client.CodFiscal,
                CodInternPartener = res.Factura.Client.CodIntern,
                CodFactura = res.Factura.Cod,
                DataFactura = res.Factura.DataDocument,
                DataIncasare=DateTime.Now,
                NumarFactura = res.Factura.NumarFactura,
                SerieFactura = res.Factura.SerieFactura,
                ValoareaIncasata = valoareIncasata
            });
            if (!incasare.Success)
                throw new Exception(incasare.ErrorMessage);

            // Sent only after the server accepted the payment and before printing, so subscribers
            // are notified even if printing later fails.
            MessagingCenter.Instance.Send(this, "OnNewCashing");

            // Fills the receipt with the series and number returned by the cashing call. The
            // client address is the one whose CodUnic matches the invoice's FkeyLocatie, or an
            // empty string when none matches.
            var printing = new PrintingDialog(new ChitantaPrintJob(App.LocalPrintingService.GetTemplateConfig(PrinterTemplateConfig.DocumentType.Chitanta), 2)
            {
                Delegat = SecurityBLL.CurrentUser.User.FirstName + " " + SecurityBLL.CurrentUser.User.LastName,
                SerieChitanta = incasare.Serie,
                NumarChitanta = incasare.Numar,
                ValoareIncasata = valoareIncasata,
                DataChitanta = DateTime.Now,
                DenumireClient = res.Factura.Client.Denumire,
                AdresaClient = res.Factura.Client.Addresses.Where(x=>x.CodUnic==res.Factura.FkeyLocatie).FirstOrDefault()?.ToString()??"",
                CFClient = res.Factura.Client.CodFiscal?? string.Empty,
                RegComClient=res.Factura.Client.RegCom??string.Empty,
                SerieFactura = res.Factura.SerieFactura,
                NumarFactura = res.Factura.NumarFactura
            },true);
            await printing.Show(Application.Current.MainPage.Navigation, true);

        }
        catch (Exception e)
        {

            await App.ExceptionHandler(e);
        }
        finally
        {
            // Runs on every exit path, including cancel and errors, so the list and Total reflect
            // the latest remaining balances.
            SearchCommand.Execute(null);
            IsBusy = false;
        }
    }

    private async void ExecutePrintCommand(object obj)
    {
        try
        {
            // The parameter is the invoice Cod as a boxed int, the same as in cashing.
            var cod = (int)obj;
            var api = MobileRestApi.Instance;
            var res = await api.GetFacturaIesire(new FacturaIesireRequest() { Cod = DataSource.Instance.CurrentWMFirma.Cod, CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod, Id = cod, Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat });
            if (!res.Success)
                throw new Exception(res.ErrorMessage);

            if (res.Factura == null)
                throw new Exception($"Factură inexistentă (Id: {cod}) ");
            // The invoice template and the full server invoice are combined into one print job,
            // shown in a printing dialog.
            var template = App.LocalPrintingService.GetTemplateConfig(PrinterTemplateConfig.DocumentType.Factura);
            var dlgPrint = new PrintingDialog(new FacturaPrintJob(res.Factura, template, 2), true);
            await dlgPrint.Show(Application.Current.MainPage.Navigation, true);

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
    /// Opens the partner search page. Only OK with a non-null partner changes CurrentClient, and
    /// that assignment starts the search.
    /// </summary>
    private async void ExecuteClientSelectedCommand(object obj)
    {
        try
        {
            var dlPart = new SearchParteneriPage(_nomenclatoareService, false, false);
            var dlgClient = await dlPart.Show(Application.Current.MainPage.Navigation, true);
            if (dlgClient == DialogButtonType.OK && dlPart.Partener != null)
            {
                CurrentClient = dlPart.Partener;
            }

            IsBusy = false;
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

    private async void ExecuteOnItemSelectedCommand(object obj)
    {
        try
        {
            IsBusy = true;
            var id = (int)obj;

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
    /// Loads the current client's unpaid invoices into Items and recomputes the summary values. It
    /// runs from the CurrentClient setter and from the refresh and cashing paths.
    /// </summary>
    private async void ExecuteSearchCommand(object obj)
    {
        try
        {
            IsBusy = true;
            if (CurrentClient == null)
            {
                Items = null;
                return;
            }
            var clientId = CurrentClient.Cod;
            // Neincasate = true limits the result to unpaid invoices. Luna is derived from today's
            // date through GetWinMENTORDirectoryFromDate.
            var response = await _service.HeadersFacturiIesiriClient(new HeadersFacturiIesiriClientRequest() { Cod = DataSource.Instance.CurrentWMFirma.Cod, CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod, IdClient = clientId, Luna = WinMENTOR.Sdk.Utils.GetWinMENTORDirectoryFromDate(DateTime.Now), Neincasate = true, Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat });
            // There are two error layers: a failed HTTP status uses StatusMessage, and a payload
            // with Success false uses the payload's ToString.
            if (!response.IsSuccessStatusCode)
                throw new Exception(response.StatusMessage);
            if (!response.Data.Success)
                throw new Exception(response.Data.ToString());
            // TipFact is cast to the SDK enum. Adresa is null when no client address matches
            // FkeyLocatie. ToList materializes the projection once, so Sum and Count below do not
            // re-run it.
            Items = response.Data.Items.Select(x => new FacturaIesireHeaderFullViewModel()
            {
                Cod = x.Cod,
                Client = x.Client.Denumire,
                DataDocument = x.DataDocument,
                NumarAviz = x.NumarAviz,
                TipDocIesireFactura = (RenteRio.WinMENTOR.Sdk.Common.TipDocIesireFactura)x.TipFact,
                FkeyLocatie = x.FkeyLocatie,
                FKPartener = x.FKPartener,
                Observatii = x.Observatii,
                RestDePlata = x.RestDePlata,
                Termen = x.Termen,
                Tva = x.Tva,
                TVALaIncasare = x.TVALaIncasare,
                Valoare = x.Valoare,
                NumarFactura = x.NumarFactura,
                Adresa=x.Client.Addresses.Where(add=>add.CodUnic==x.FkeyLocatie).FirstOrDefault()?.ToString(),
                SerieFactura = x.SerieFactura,
                Total=x.Total
            }).ToList();
            // Total adds RestDePlata, not each invoice's Total. For example, two invoices with 100
            // and 50 remaining give 150 and "2 records".
            Total = Items?.Sum(x => x.RestDePlata) ?? 0;
            RecordsNumber = $"{Items?.Count() ?? 0} records";

        }
        catch (Exception e)
        {

            await App.ExceptionHandler(e);
        }
        finally
        {
            IsBusy = false;
            // Clears the pull-to-refresh indicator on both success and failure.
            IsRefreshing=false;
        }
    }
}
