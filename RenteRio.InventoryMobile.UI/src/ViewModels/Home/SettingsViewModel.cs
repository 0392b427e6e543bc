/*
 * Backs a printer settings screen. The constructor copies the printer name, driver and page
 * template type from App.LocalPrintingService into bindable properties, and the view picks new
 * values from the enum and paired-device lists exposed here. SaveCommand writes those three values
 * back to the service and then asks it to refresh templates. TestPrintCommand builds a one-off
 * PrinterConfiguration from the current fields, including connection type, address and port, and
 * prints a test page without saving anything. Both commands hold IsBusy for their whole run and
 * route exceptions to App.ExceptionHandler.
 */
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.MultiTarget;
using RenteRio.XamarinForms.Printing;
using System;
using System.Dynamic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using PageWidth = RenteRio.XamarinForms.Printing.PageWidth;

namespace RenteRio.InventoryMobile.UI.ViewModels.Home
{
    class SettingsViewModel: BaseViewModel
    {
        public ICommand SaveCommand { get; private set; }

        public ICommand TestPrintCommand { get; private set; }

        /// <summary>
        /// Rebuilt from the API's paired devices on every read, so pairing changes show up only
        /// when a binding reads this again.
        /// </summary>
        public string[] BluetoothPairedDevices { get => API.BluetoothPairedDevices.Select(x => x.Name).ToArray(); }

        /// <summary>
        /// Each of these enum getters returns a new array holding every value of its enum, sorted
        /// by underlying value, for use as a picker source.
        /// </summary>
        public PrintDrivers[] PrintDrivers { get => (PrintDrivers[])Enum.GetValues(typeof(PrintDrivers)); }

        public WinMENTOR.API.Models.Printing.PageTemplateType[] PageTemplateTypes { get => (WinMENTOR.API.Models.Printing.PageTemplateType[])Enum.GetValues(typeof(WinMENTOR.API.Models.Printing.PageTemplateType)); }

        public ConnectionType[] ConnectionsTypes { get => (ConnectionType[])Enum.GetValues(typeof(ConnectionType)); }

        private string _selectedPrinter;
        public string SelectedPrinter
        {
            get => _selectedPrinter;
            set => SetObservedProperty(ref _selectedPrinter, value);
        }

        private PrintDrivers _selectedPrinterDriver;
        public PrintDrivers SelectedPrinterDriver
        {
            get => _selectedPrinterDriver;
            set => SetObservedProperty(ref _selectedPrinterDriver, value);
        }

        private WinMENTOR.API.Models.Printing.PageTemplateType _selectedTemplateType;
        public WinMENTOR.API.Models.Printing.PageTemplateType SelectedTemplateType
        {
            get => _selectedTemplateType;
            set => SetObservedProperty(ref _selectedTemplateType, value);
        }

        private ConnectionType _printerConnectionType;
        public ConnectionType PrinterConnectionType
        {
            get => _printerConnectionType;
            set
            {
                SetObservedProperty(ref _printerConnectionType, value);
                // IsNetworkPrinter is computed from this field and has no setter, so its change is
                // raised here for bindings on it to refresh.
                OnPropertyChanged("IsNetworkPrinter");
            }
        }

        private string _ipAddress;
        public string IPAddress
        {
            get => _ipAddress;
            set => SetObservedProperty(ref _ipAddress, value);
        }

        private int _port;
        public int Port
        {
            get => _port;
            set => SetObservedProperty(ref _port, value);
        }

        public bool IsNetworkPrinter { get => PrinterConnectionType == ConnectionType.Network; }

        public SettingsViewModel()
        {
            TestPrintCommand = new BaseCommand(ExecuteTestPrintCommand);
            SaveCommand = new BaseCommand(ExecuteSaveCommand);

            // Only these three values are loaded, so PrinterConnectionType, IPAddress and Port
            // start at the enum's default, null and 0.
            SelectedPrinter = App.LocalPrintingService.PrinterName;
            SelectedPrinterDriver = App.LocalPrintingService.PrinterDriver;
            SelectedTemplateType = App.LocalPrintingService.PrinterPageTemplateType;
        }

        /// <summary>
        /// As an async void command handler nothing awaits it, so exceptions are caught here and
        /// handed to App.ExceptionHandler rather than escaping.
        /// </summary>
        async void ExecuteSaveCommand(object obj)
        {
            try
            {
                IsBusy = true;

                // The service is updated before the refresh, so if the refresh fails these new
                // values stay set on it.
                App.LocalPrintingService.PrinterName = SelectedPrinter;
                App.LocalPrintingService.PrinterDriver = SelectedPrinterDriver;
                App.LocalPrintingService.PrinterPageTemplateType = SelectedTemplateType;

                var res = await App.LocalPrintingService.RefreshTemplates();

                // Turns a failed refresh result into an exception carrying its ErrorMessage, so it
                // reaches the same handler as thrown errors.
                if (!res.Success)
                    throw new Exception(res.ErrorMessage);
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                // Runs on success and failure alike, so the busy state is cleared either way.
                IsBusy = false;
            }
        }

        async void ExecuteTestPrintCommand(object obj)
        {
            try
            {
                IsBusy = true;

                try
                {
                    // Built from the view-model fields rather than the service, so choices can be
                    // tested before saving. Page width follows the template: Standard gives
                    // htmlSize3 and any other template gives PageWidth80.
                    var printerConfiguration = new PrinterConfiguration()
                    {
                        DeviceName = SelectedPrinter,
                        Driver = SelectedPrinterDriver,
                        Connection = PrinterConnectionType,
                        IPAddress = IPAddress,
                        Port = Port,
                        PageWidth = SelectedTemplateType == WinMENTOR.API.Models.Printing.PageTemplateType.Standard ? PageWidth.htmlSize3 : PageWidth.PageWidth80
                    };

                    var res = await App.LocalPrintingService.PrintTestPage(printerConfiguration, false);

                    // A false Success shows an error dialog, while an exception from the print
                    // call or a dialog goes to App.ExceptionHandler instead.
                    if (res.Success)
                        await InformationDialog.Show(Application.Current.MainPage.Navigation, "Imprimare pagină de test", "Pagina de test a fost trimisă la imprimantă cu succes", "Bine");
                    else
                        await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare", "Eroare imprimare pagina de test", false, "Renunță", "Reîncearcă");
                }
                catch (Exception ex)
                {
                    await App.ExceptionHandler(ex);
                }
            }
            finally
            {
                // The outer try exists for this finally, which clears IsBusy after the inner catch
                // has run.
                IsBusy = false;
            }
        }
    }
}
