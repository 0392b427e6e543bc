/*
 * Edits the label printer configuration. The constructor copies the stored configuration from
 * ILocalPrintingService into bindable properties. Save writes the edited values back and then
 * refreshes the printer templates. Test print sends a test page using the edited values without
 * saving them. The array properties feed pickers: paired Bluetooth device names, every
 * LabelPrintDrivers value and every ConnectionType value. Both commands raise IsBusy and clear it
 * in finally, whatever the outcome.
 */
using System;
using System.Linq;
using System.Windows.Input;
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.Services.Printing;
using RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.MultiTarget;
using RenteRio.XamarinForms.Printing;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Home
{
    class SettingsLabelPrinterViewModel : BaseViewModel
    {
        private readonly IUIDiagnosticsService _diagnosticsService;
        private readonly ILocalPrintingService _localPrintingService;

        /// <summary>
        /// Rebuilt on every read, so a device paired after the page opened appears the next time
        /// the binding reads it.
        /// </summary>
        public string[] BluetoothPairedDevices => API.BluetoothPairedDevices.ToArray()
            .Select(x => x.Name).ToArray();

        /// <summary>
        /// Enum.GetValues returns every member of the enum, ordered by underlying value.
        /// </summary>
        public LabelPrintDrivers[] PrintDrivers =>
            (LabelPrintDrivers[]) Enum.GetValues(typeof(LabelPrintDrivers));

        public ConnectionType[] ConnectionsTypes =>
            (ConnectionType[]) Enum.GetValues(typeof(ConnectionType));

        #region Printer Configuration Properties

        private string _selectedPrinter;
        private LabelPrintDrivers _selectedPrinterDriver;
        private ConnectionType _printerConnectionType;
        private string _ipAddress;
        private int _port;

        /// <summary>
        /// Gets or sets the currently selected printer device name.
        /// </summary>
        public string SelectedPrinter
        {
            get => _selectedPrinter;
            set => SetObservedProperty(ref _selectedPrinter, value);
        }

        public LabelPrintDrivers SelectedPrinterDriver
        {
            get => _selectedPrinterDriver;
            set => SetObservedProperty(ref _selectedPrinterDriver, value);
        }

        public ConnectionType PrinterConnectionType
        {
            get => _printerConnectionType;
            set
            {
                SetObservedProperty(ref _printerConnectionType, value);
                // IsNetworkPrinter is derived from this value and has no setter, so its change is
                // announced by hand. This runs on every set, even when SetObservedProperty sees an
                // equal value.
                OnPropertyChanged(nameof(IsNetworkPrinter));
            }
        }


        public string IPAddress
        {
            get => _ipAddress;
            set => SetObservedProperty(ref _ipAddress, value);
        }

        public int Port
        {
            get => _port;
            set => SetObservedProperty(ref _port, value);
        }

        public bool IsNetworkPrinter => PrinterConnectionType == ConnectionType.Network;

        #endregion

        #region Commands

        public ICommand SaveCommand { get; private set; }
        public ICommand TestPrintCommand { get; private set; }

        #endregion

        #region Constructors

        public SettingsLabelPrinterViewModel(IUIDiagnosticsService diagnosticsService,
            ILocalPrintingService localPrintingService)
        {
            _diagnosticsService = diagnosticsService;
            _localPrintingService = localPrintingService;

            // Initialize commands
            TestPrintCommand = new BaseCommand(ExecuteTestPrintCommand);
            SaveCommand = new BaseCommand(ExecuteSaveCommand);

            // Setting PrinterConnectionType here also announces IsNetworkPrinter, so the view
            // starts consistent with the stored connection type.
            var config = _localPrintingService.GetLabelPrinterConfiguration();
            SelectedPrinter = config.DeviceName;
            SelectedPrinterDriver = config.Driver;
            PrinterConnectionType = config.ConnectionType;
            IPAddress = config.IPAddress;
            Port = config.Port;
        }

        #endregion

        #region Private Methods

        private async void ExecuteSaveCommand(object obj)
        {
            try
            {
                IsBusy = true;

                // The configuration is stored before the template refresh runs. This method does
                // not undo the save when the refresh fails.
                _localPrintingService.SaveLabelPrinterConfiguration(new LabelPrinterConfiguration
                {
                    DeviceName = SelectedPrinter,
                    Driver = SelectedPrinterDriver,
                    ConnectionType = PrinterConnectionType,
                    IPAddress = IPAddress,
                    Port = Port
                });
                var resultSyncDb = await _localPrintingService.RefreshLabelPrinterTemplates();
                // An unsuccessful result is turned into an exception so it reaches the same
                // diagnostics handler as a thrown error.
                if (!resultSyncDb.Success)
                    throw new Exception(resultSyncDb.ErrorMessage);
            }
            catch (Exception ex)
            {
                await _diagnosticsService.ExceptionHandlerAsync(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async void ExecuteTestPrintCommand(object obj)
        {
            try
            {
                IsBusy = true;

                // Built from the current, possibly unsaved, field values so a test page can be
                // tried before saving.
                var printVariation=new  LabelPrinterConfiguration
                {
                    DeviceName = SelectedPrinter,
                    Driver = SelectedPrinterDriver,
                    ConnectionType = PrinterConnectionType,
                    IPAddress = IPAddress,
                    Port = Port
                };

                // Templates are looked up by driver only; the edited connection values go to
                // LabelPrint.
                var testConfig = App.LocalPrintingService
                    .GetLabelTemplateConfigs(SelectedPrinterDriver, LabelTypes.TestPage).FirstOrDefault();
                // FirstOrDefault takes the first matching template, or null when none exists. The
                // dialog is shown and the method returns; finally still clears IsBusy.
                if (testConfig == null)
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare",
                        "Nu există o configurație de șablon pentru pagina de test." +
                        "\nVă rugăm să verificați setările imprimantei și să vă asigurați că șabloanele sunt configurate corect.");
                    return;
                }

                // The cast requires the TestPage template to be a LabelPrinterTemplateTestConfig.
                // Any other type throws InvalidCastException, which the catch below hands to the
                // diagnostics service.
                BaseLabelPrintJob printJob = new TestLabelPrintJob((LabelPrinterTemplateTestConfig)testConfig);

                // The printer argument carries the edited configuration, so this print uses it
                // instead of the stored one.
                var result = await App.LocalPrintingService.LabelPrint(printJob, 1, printer: printVariation);
                if (result.Success)
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Imprimare pagină de test",
                        "Pagina de test a fost trimisă la imprimantă cu succes", "Bine");
                else
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare",
                    "Eroare imprimare pagina de test");
            }
            catch (Exception ex)
            {
                await _diagnosticsService.ExceptionHandlerAsync(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion
    }
}
