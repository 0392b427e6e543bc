/*
 * Manages the codes of one article through the nomenclature service, choosing the external or
 * internal service calls by SearchCodeType. LoadData fetches the codes, and Show rebuilds Coduri
 * and stores the article code and implicit code that every later save, delete and print uses.
 * Set-primary and delete go through Run, which reports failures and then reloads the list whether
 * the change succeeded or not. IsBusy is raised around each server call and around printing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.Http;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.Printing;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.ListareEtichete
{
    /// <summary>
    /// The external (SearchCodeType 0) or internal (1) codes of one article: the implicit code and
    /// the alternative ones. A code can be made implicit or deleted, a scanned code shows its
    /// article's codes, and tapping prints the article's label with its implicit code.
    /// </summary>
    public class ListareEticheteViewModel : BaseViewModel
    {
        private readonly INomenclatoareService _service;
        private int _codArticol;
        private int _searchCodeType;
        private string _denumire;
        private string _codImplicit;
        private bool _scanEnabled = true;
        private bool _scanning;

        public ListareEticheteViewModel(INomenclatoareService service, int searchCodeType, int codArticol)
        {
            _service = service;
            _searchCodeType = searchCodeType;
            _codArticol = codArticol;

            // The scanner passes BarcodeScannedArgs, and its Barcode goes to LoadData as a scanned
            // code, so the lookup is by that code instead of by the stored article.
            BarcodeScannedCommand = new BaseCommand(async obj => await LoadData(((BarCodeReader.BarcodeScannedArgs)obj).Barcode));
            SetPrimaryCodeCommand = new BaseCommand(ExecuteSetPrimaryCodeCommand);
            DeleteCommand = new BaseCommand(ExecuteDeleteCommand);
            PrintCommand = new BaseCommand(ExecutePrintCommand);
        }

        public ICommand BarcodeScannedCommand { get; private set; }
        public ICommand SetPrimaryCodeCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand PrintCommand { get; private set; }

        public int SearchCodeType
        {
            get => _searchCodeType;
            set
            {
                SetObservedProperty(ref _searchCodeType, value);
                // The reload runs even when the value is unchanged; its task is discarded, so
                // errors are reported only by LoadData's own catch.
                _ = LoadData();
            }
        }

        public string Denumire { get => _denumire; private set => SetObservedProperty(ref _denumire, value); }

        public bool ScanEnabled { get => _scanEnabled; set => SetObservedProperty(ref _scanEnabled, value); }

        public bool Scanning { get => _scanning; set => SetObservedProperty(ref _scanning, value); }

        public ObservableCollection<EtichetaViewModel> Coduri { get; } = new ObservableCollection<EtichetaViewModel>();

        /// <summary>
        /// Read on each use, so it follows whichever firm DataSource holds at that moment.
        /// </summary>
        private int CodFirma => DataSource.Instance.CurrentWMFirma.Cod;

        /// <summary>
        /// Loads the codes of the current article, or of the article a scanned code belongs to.
        /// </summary>
        public async Task LoadData(string scannedCode = null)
        {
            try
            {
                IsBusy = true;
                var code = scannedCode ?? string.Empty;
                // Without a scanned code, the stored article code is sent with an empty code
                // string; with a scanned code, that code is sent and the article code is null, so
                // the lookup is by code alone.
                int? cod = scannedCode == null ? _codArticol : (int?)null;
                HttpResponseMessage<CoduriArticolResponse> response = SearchCodeType == 0
                    ? await _service.CoduriExterneArticol(CodFirma, code, cod)
                    : await _service.CoduriInterneArticol(CodFirma, code, cod);
                // A transport failure and a service-level failure (Success false) both become
                // exceptions, so one handler reports them and finally clears IsBusy.
                if (!response.IsSuccessStatusCode)
                    throw new Exception(response.StatusMessage);
                if (!response.Data.Success)
                    throw new Exception(response.Data.ErrorMessage);

                Show(response.Data.CoduriArticol);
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

        private void Show(WMCoduriArticol coduri)
        {
            // The list is emptied before the null check, so a null result shows no codes while the
            // stored article, implicit code and name stay as they were.
            Coduri.Clear();
            if (coduri == null)
                return;

            // Takes the returned article's code, so after a scan, later saves, deletes and prints
            // act on the scanned article.
            _codArticol = coduri.Cod;
            _codImplicit = coduri.CodImplicit;
            Denumire = coduri.Denumire;
            // The implicit code goes first and is flagged; a null or empty one is left out, and a
            // null alternatives list adds nothing.
            if (!string.IsNullOrEmpty(coduri.CodImplicit))
                Coduri.Add(new EtichetaViewModel { Cod = coduri.CodImplicit, Implicit = true });
            foreach (var cod in coduri.CoduriAlternative ?? new List<string>())
                Coduri.Add(new EtichetaViewModel { Cod = cod });
        }

        private async void ExecuteSetPrimaryCodeCommand(object obj)
        {
            // Ignores anything that is not a code row, and ignores the row that is already
            // implicit.
            if (obj is not EtichetaViewModel eticheta || eticheta.Implicit)
                return;

            // Sends the chosen code together with the current implicit code; Run awaits the call
            // and then reloads the list.
            await Run(SearchCodeType == 0
                ? _service.SaveCodExternArticol(CodFirma, _codArticol, eticheta.Cod, _codImplicit)
                : _service.SaveCodInternArticol(CodFirma, _codArticol, eticheta.Cod, _codImplicit));
        }

        private async void ExecuteDeleteCommand(object obj)
        {
            if (obj is not EtichetaViewModel eticheta)
                return;

            // Only an explicit Yes continues; any other answer leaves the code untouched.
            if (await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Ștergeți codul {eticheta.Cod}?") != DialogButtonType.Yes)
                return;

            await Run(SearchCodeType == 0
                ? _service.DeleteCodExternArticol(CodFirma, _codArticol, eticheta.Cod)
                : _service.DeleteCodInternArticol(CodFirma, _codArticol, eticheta.Cod));
        }

        /// <summary>
        /// Waits for a change sent to the server, then reloads the codes.
        /// </summary>
        private async Task Run(Task<HttpResponseMessage<RenteRio.WinMENTOR.API.Models.Base.BaseResponse>> change)
        {
            try
            {
                IsBusy = true;
                // Errors from the change come out when it is awaited here, so the catch below
                // reports them.
                var response = await change;
                if (!response.IsSuccessStatusCode)
                    throw new Exception(response.StatusMessage);
                if (!response.Data.Success)
                    throw new Exception(response.Data.ErrorMessage);
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                IsBusy = false;
            }

            // Reloads outside the try, after IsBusy is cleared, whether the change succeeded or
            // failed; LoadData sets IsBusy again itself.
            await LoadData();
        }

        /// <summary>
        /// Prints the article's label (name and implicit code) on the label printer.
        /// </summary>
        private async void ExecutePrintCommand(object obj)
        {
            try
            {
                IsBusy = true;
                // The locally stored label printer settings are copied field by field into the
                // printing request.
                var label = App.LocalPrintingService.GetLabelPrinterConfiguration();
                // Prints the article name in bold and the implicit code as stored by the last
                // Show.
                var result = await RenteRio.XamarinForms.DependencyService.PrintingHelper.Print(new PrinterConfiguration
                {
                    DeviceName = label.DeviceName,
                    Connection = label.ConnectionType,
                    IPAddress = label.IPAddress,
                    Port = label.Port
                }, new List<PrintingLine> { new PrintingLine(Denumire, 3) { IsBold = true }, new PrintingLine(_codImplicit, 5) }, 1, false);
                // A failed print shows an error dialog, and this method does not use the dialog's
                // answer.
                if (!result.Success)
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare listare", result.ErrorMessage, false, "Renunță", "Reîncearcă");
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
