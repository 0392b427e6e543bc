/*
 * Edits the thermal printer settings. The constructor loads the stored configuration into bindable
 * fields, and the view picks values from the paired-device and enum lists. Two commands act on the
 * current field values. Save writes them through the local printing service and then refreshes the
 * printer templates, while test print sends a test page built from the unsaved values without
 * storing them. Page width is shown as a template type and mapped to and from the stored width,
 * with 100 mm the only special case and anything else treated as 80 mm. Errors from either command
 * go to the diagnostics service.
 */
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.Services.Printing;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.Printing;
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Home
{
    internal class SettingsThermalPrinterViewModel : BaseViewModel
    {
        #region [Properties]
        /// <summary>
        /// Queried on each read, so devices paired after the page opened also appear. Only device
        /// names are exposed, and SelectedPrinter holds one of these names.
        /// </summary>
        public string[] BluetoothPairedDevices => XamarinForms.MultiTarget.API.BluetoothPairedDevices.ToArray().Select(x => x.Name).ToArray();
        /// <summary>
        /// Each of these enum lists is rebuilt from Enum.GetValues on every read.
        /// </summary>
        public ThermalPrintDrivers[] PrintDrivers => (ThermalPrintDrivers[])Enum.GetValues(typeof(ThermalPrintDrivers));
        public ThermalPrinterPageTemplateType[] PageTemplateTypes => (ThermalPrinterPageTemplateType[])Enum.GetValues(typeof(ThermalPrinterPageTemplateType));
        public ConnectionType[] ConnectionsTypes => (ConnectionType[])Enum.GetValues(typeof(ConnectionType));

        private string _selectedPrinter;
        public string SelectedPrinter
        {
            get { return _selectedPrinter; }
            set { SetObservedProperty(ref _selectedPrinter, value); }
        }

        private ThermalPrintDrivers _selectedPrinterDriver;
        public ThermalPrintDrivers SelectedPrinterDriver
        {
            get { return _selectedPrinterDriver; }
            set { SetObservedProperty(ref _selectedPrinterDriver, value); }
        }

        private ThermalPrinterPageTemplateType _selectedTemplateType;
        public ThermalPrinterPageTemplateType SelectedTemplateType
        {
            get { return _selectedTemplateType; }
            set { SetObservedProperty(ref _selectedTemplateType, value); }
        }

        private ConnectionType _printerConnectionType;
        public ConnectionType PrinterConnectionType
        {
            get { return _printerConnectionType; }
            set
            {
                SetObservedProperty(ref _printerConnectionType, value);
                // IsNetworkPrinter has no backing field, so its change is raised here. Without it,
                // bindings that depend on it would keep the old connection type's state.
                OnPropertyChanged(nameof(IsNetworkPrinter));
            }
        }

        private string _ipAddress;
        public string IPAddress
        {
            get { return _ipAddress; }
            set { SetObservedProperty(ref _ipAddress, value); }
        }

        private int _port;
        public int Port
        {
            get { return _port; }
            set { SetObservedProperty(ref _port, value); }
        }

        public bool IsNetworkPrinter
        {
            get { return PrinterConnectionType == ConnectionType.Network; }
        }
        #endregion
        #region [Constructors]
        /// <summary>
        /// Commands are created before the configuration is loaded. The assignments below go
        /// through the observed setters, so PrinterConnectionType also raises IsNetworkPrinter.
        /// </summary>
        public SettingsThermalPrinterViewModel(IUIDiagnosticsService diagnosticsService, ILocalPrintingService localPrintingService)
        {
            _diagnosticsService = diagnosticsService;
            _localPrintingService = localPrintingService;

            this.TestPrintCommand = new BaseCommand(ExecuteTestPrintCommand);
            this.SaveCommand = new BaseCommand(ExecuteSaveCommand);

            ThermaPrinterConfiguration config = _localPrintingService.GetThermalPrinterConfiguration();
            this.SelectedPrinter = config.DeviceName;
            this.SelectedPrinterDriver = config.Driver;
            // Only a stored width of 100 mm maps to Format100mm. Any other stored width shows as
            // Format80mm, so saving later writes _80MM.
            this.SelectedTemplateType = config.PageWidth == RenteRio.XamarinForms.Printing.ThermalPrinterPageWidth._100MM
                                      ? ThermalPrinterPageTemplateType.Format100mm
                                      : ThermalPrinterPageTemplateType.Format80mm; ;
            this.PrinterConnectionType = config.ConnectionType;
            this.IPAddress = config.IPAddress;
            this.Port = config.Port;
        }
        #endregion
        #region [Commands]
        public ICommand SaveCommand { get; private set; }
        public ICommand TestPrintCommand { get; private set; }
        #endregion
        #region [Services]
        private IUIDiagnosticsService _diagnosticsService;
        private ILocalPrintingService _localPrintingService;
        #endregion
        #region [Methods]
        /// <summary>
        /// This is an async void handler, so exceptions are passed to the diagnostics service
        /// instead of escaping. IsBusy is reset in finally.
        /// </summary>
        private async void ExecuteSaveCommand(object obj)
        {
            try
            {
                IsBusy = true;
                // The configuration is saved before the templates are refreshed, so a refresh
                // failure still leaves the new settings stored.
                _localPrintingService.SaveThermalPrinterConfiguration(new ThermaPrinterConfiguration()
                {
                    DeviceName = this.SelectedPrinter,
                    Driver = this.SelectedPrinterDriver,
                    PageWidth = this.SelectedTemplateType == ThermalPrinterPageTemplateType.Format100mm
                                                           ? RenteRio.XamarinForms.Printing.ThermalPrinterPageWidth._100MM
                                                           : RenteRio.XamarinForms.Printing.ThermalPrinterPageWidth._80MM ,
                    ConnectionType = this.PrinterConnectionType,
                    IPAddress = this.IPAddress,
                    Port = this.Port
                });

                var result = await _localPrintingService.RefreshThermalPrinterTemplates();
                // A failed refresh result becomes an exception so that it reaches the same handler
                // as thrown errors.
                if (!result.Success) throw new Exception(result.ErrorMessage);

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
                // Built from the current, possibly unsaved, field values with the same page-width
                // mapping as save. Nothing is persisted here.
                var config = new ThermaPrinterConfiguration()
                {
                    DeviceName = this.SelectedPrinter,
                    Driver = this.SelectedPrinterDriver,
                    ConnectionType = this.PrinterConnectionType,
                    IPAddress = this.IPAddress,
                    Port = this.Port,
                    PageWidth = this.SelectedTemplateType == ThermalPrinterPageTemplateType.Format100mm
                                                           ? RenteRio.XamarinForms.Printing.ThermalPrinterPageWidth._100MM
                                                           : RenteRio.XamarinForms.Printing.ThermalPrinterPageWidth._80MM
                };
                var result = await App.LocalPrintingService.ThermalPrintTestPage(config, async:false);
                // The result's Success flag alone decides whether the information dialog or the
                // error dialog is shown.
                if (result.Success)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Imprimare pagină de test", "Pagina de test a fost trimisă la imprimantă cu succes", "Bine");
                }
                else
                {
                    await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare", "Eroare imprimare pagina de test", false, "Renunță", "Reîncearcă");
                }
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
