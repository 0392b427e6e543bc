/*
 * Keeps a mobile device's printer settings and print templates, and sends print jobs to thermal
 * and label printers. Settings are read from and written to Xamarin.Essentials Preferences on
 * every access. The thermal printer uses the PrinterName, PrinterDriver, PrinterConnectionType,
 * IPAddress and Port keys plus its own page-width key, while the label printer uses separate
 * LabelPrinter keys. Template lists are fetched from the REST API into two fields that the lookup
 * methods read, so a refresh has to succeed before any lookup. Thermal jobs become printing lines
 * handed to PrintingHelper, while label jobs are filled in as text and written straight to a TCP
 * socket or a Bluetooth connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RenteRio.Essentials;
using RenteRio.Http;
using System.IO;
using System.Net.Sockets;
using System.Text;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs;
using RenteRio.Network.Models;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.WinMENTOR.API.Models.Printing.Responses;
using Xamarin.Essentials;
using RenteRio.XamarinForms.Printing;

namespace RenteRio.InventoryMobile.Core.Services.Printing
{
    /// <summary>
    /// Printer settings live in device Preferences and survive restarts; templates are held only in
    /// memory and must be loaded through RefreshTemplates first.
    /// </summary>
    public class LocalPrintingService : ILocalPrintingService
    {
        /// <summary>
        /// Thermal templates from the last successful RefreshThermalPrinterTemplates; null until
        /// then, and replaced as a whole on each success.
        /// </summary>
        private List<ThermalPrinterTemplateConfig> _configs;

        /// <summary>
        /// Shipping and test label templates from the last successful RefreshLabelPrinterTemplates,
        /// kept together in one list; null until then.
        /// </summary>
        private List<BaseLabelPrinterTemplateConfig> _labelConfigs;

        /// <summary>
        /// Fetches the thermal printer's templates for its saved page width, so call it again after
        /// saving another configuration.
        /// </summary>
        public Task<BaseResponse> RefreshTemplates()
        {
            // Delegates only to the thermal refresh; label templates need a separate call to
            // RefreshLabelPrinterTemplates.
            return RefreshThermalPrinterTemplates();
        }

        public async Task<BaseResponse> RefreshThermalPrinterTemplates()
        {
            // Only the 100 mm width selects the 100 mm templates; any other saved width, including
            // the 80 mm default used when nothing is saved, selects the 80 mm set.
            var pageTemplateType = GetThermalPrinterConfiguration().PageWidth == XamarinForms.Printing.ThermalPrinterPageWidth._100MM
                ? ThermalPrinterPageTemplateType.Format100mm
                : ThermalPrinterPageTemplateType.Format80mm;

            var resp = await MobileRestApi.Instance.HttpPrintingService().ThermalPrintingTemplatesConfig(pageTemplateType);

            // A transport failure returns the HTTP status; a server-side failure returns the
            // body's own error code; only success replaces _configs.
            if (!resp.IsSuccessStatusCode)
            {
                return new BaseResponse((int)resp.StatusCode, resp.StatusMessage);
            }
            else
            {
                if (!resp.Data.Success)
                {
                    return new BaseResponse(resp.Data.ErrorCode, resp.Data.ErrorMessage);
                }
                else
                {
                    // The server's list is taken as is, so a null list in a successful answer
                    // leaves _configs null and later lookups throw.
                    _configs = resp.Data.Configs;
                    return new BaseResponse();
                }
            }
        }


        /// <summary>
        /// Throws if RefreshTemplates has never succeeded, because _configs is still null; returns
        /// null when no template has that type.
        /// </summary>
        public PrinterTemplateConfig GetTemplateConfig(PrinterTemplateConfig.DocumentType documentType)
        {
            return _configs.FirstOrDefault(x => x.Type == documentType);
        }

        public ThermalPrinterTemplateConfig GetThermalTemplateConfig(PrinterTemplateConfig.DocumentType documentType)
        {
            // Same lookup as GetTemplateConfig, returning the thermal type, and it likewise throws
            // before a successful refresh.
            return _configs.FirstOrDefault(x => x.Type == documentType);
        }

        public ThermaPrinterConfiguration GetThermalPrinterConfiguration()
        {
            // Built fresh from Preferences on each call, with nothing cached; the driver and
            // page-width casts between the two enum types map by underlying integer value.
            return new ThermaPrinterConfiguration
            {
                DeviceName = PrinterName,
                Driver = (XamarinForms.Printing.ThermalPrintDrivers)PrinterDriver,
                PageWidth = (XamarinForms.Printing.ThermalPrinterPageWidth)Preferences.Get("ThermalPrinterPageWidth", (int)XamarinForms.Printing.ThermalPrinterPageWidth._80MM),
                ConnectionType = PrinterConnectionType,
                IPAddress = IPAddress,
                Port = Port
            };
        }

        public void SaveThermalPrinterConfiguration(ThermaPrinterConfiguration configuration)
        {
            PrinterName = configuration.DeviceName;
            // The driver is stored through PrinterDriver as a PrintDrivers value, so only its
            // integer survives the round trip; the page width goes to its own key, which
            // GetThermalPrinterConfiguration and PageWidth read back.
            PrinterDriver = (XamarinForms.Printing.PrintDrivers)configuration.Driver;
            Preferences.Set("ThermalPrinterPageWidth", (int)configuration.PageWidth);
            PrinterConnectionType = configuration.ConnectionType;
            IPAddress = configuration.IPAddress;
            Port = configuration.Port;
        }

        /// <summary>
        /// Prints the test page on the given configuration, not the saved one.
        /// </summary>
        public Task<XamarinForms.Printing.PrintingResult> ThermalPrintTestPage(ThermaPrinterConfiguration configuration, bool async)
        {
            // Copies each field into the generic printer configuration, with debug output turned
            // off for the test page.
            return PrintTestPage(new XamarinForms.Printing.PrinterConfiguration()
            {
                Driver = (XamarinForms.Printing.PrintDrivers)configuration.Driver,
                DeviceName = configuration.DeviceName,
                PageWidth = (XamarinForms.Printing.PageWidth)configuration.PageWidth,
                Connection = configuration.ConnectionType,
                IPAddress = configuration.IPAddress,
                Port = configuration.Port
            }, false);
        }

        public LabelPrinterConfiguration GetLabelPrinterConfiguration()
        {
            // Defaults when nothing is saved are an empty name and address, driver and connection
            // value 0, and port 9100.
            return new LabelPrinterConfiguration
            {
                DeviceName = Preferences.Get("LabelPrinterName", string.Empty),
                Driver = (XamarinForms.Printing.LabelPrintDrivers)Preferences.Get("LabelPrinterDriver", 0),
                ConnectionType = (XamarinForms.Printing.ConnectionType)Preferences.Get("LabelPrinterConnectionType", 0),
                IPAddress = Preferences.Get("LabelPrinterIPAddress", ""),
                Port = Preferences.Get("LabelPrinterPort", 9100)
            };
        }

        public void SaveLabelPrinterConfiguration(LabelPrinterConfiguration configuration)
        {
            // Writes the five keys that GetLabelPrinterConfiguration reads and touches no thermal
            // key, so the two printers are configured independently.
            Preferences.Set("LabelPrinterName", configuration.DeviceName);
            Preferences.Set("LabelPrinterDriver", (int)configuration.Driver);
            Preferences.Set("LabelPrinterConnectionType", (int)configuration.ConnectionType);
            Preferences.Set("LabelPrinterIPAddress", configuration.IPAddress);
            Preferences.Set("LabelPrinterPort", configuration.Port);
        }

        /// <summary>
        /// Only a successful answer replaces the label templates held.
        /// </summary>
        public async Task<BaseResponse> RefreshLabelPrinterTemplates()
        {
            var resp = await MobileRestApi.Instance.HttpPrintingService().LabelPrintingTemplatesConfig();
            if (!resp.IsSuccessStatusCode)
                return new BaseResponse((int)resp.StatusCode, resp.StatusMessage);
            if (!resp.Data.Success)
                return new BaseResponse(resp.Data.ErrorCode, resp.Data.ErrorMessage);

            // A new list is built instead of clearing the old one, so enumerables already returned
            // by GetLabelTemplateConfigs keep reading the previous templates; a missing shipping
            // or test list counts as empty.
            _labelConfigs = new List<BaseLabelPrinterTemplateConfig>();
            _labelConfigs.AddRange(resp.Data.ShippingConfigs ?? new List<LabelPrinterTemplateShippingConfig>());
            _labelConfigs.AddRange(resp.Data.TestConfigs ?? new List<LabelPrinterTemplateTestConfig>());
            return new BaseResponse();
        }

        /// <summary>
        /// The templates of one label type written for the given driver; null before the label
        /// templates have been loaded.
        /// </summary>
        public IEnumerable<BaseLabelPrinterTemplateConfig> GetLabelTemplateConfigs(XamarinForms.Printing.LabelPrintDrivers driver, LabelTypes labelType)
        {
            // A template's Driver string must equal the enum member's name, with case ignored. The
            // filter is lazy but bound to the list held at call time.
            return _labelConfigs?.Where(x => x.LabelType == labelType && string.Equals(x.Driver, driver.ToString(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Fills the job's template (each {n} in it takes the value of slot n) and sends it nrCopy
        /// times to the given label printer, else the saved one; with debugPrint the label is also
        /// written to the debug output.
        /// </summary>
        public async Task<XamarinForms.Printing.PrintingResult> LabelPrint(BaseLabelPrintJob printJob, int nrCopy, bool debugPrint = false, XamarinForms.Printing.LabelPrinterConfiguration printer = null)
        {
            try
            {
                // Each "{n}" token is replaced wherever it occurs: RawData "Item {1} / {1}" with
                // parameter 1 = "A7" gives "Item A7 / A7", and a token with no matching parameter
                // stays in the text unchanged.
                var label = new StringBuilder(printJob.Config.RawData);
                foreach (var parameter in printJob.Parameters)
                    label.Replace("{" + parameter.Key + "}", parameter.Value);

                var text = label.ToString();
                if (debugPrint)
                    System.Diagnostics.Debug.WriteLine(text);
                // All copies are concatenated and sent as one UTF-8 buffer. With nrCopy 3 the text
                // goes out three times back to back, and zero or a negative count still prints one
                // copy.
                var document = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat(text, Math.Max(1, nrCopy))));
                // Falls back to the saved label printer only when the caller passes none.
                printer = printer ?? GetLabelPrinterConfiguration();

                if (printer.ConnectionType == XamarinForms.Printing.ConnectionType.Network)
                {
                    // A new connection is opened for each print and closed when the stream and
                    // client are disposed, so the whole buffer goes out over a single connection.
                    using (var client = new TcpClient())
                    {
                        await client.ConnectAsync(printer.IPAddress, printer.Port);
                        using (var stream = client.GetStream())
                            await stream.WriteAsync(document, 0, document.Length);
                    }
                }
                else
                {
                    // Any connection type other than Network goes over Bluetooth, addressed by the
                    // device name, through the platform implementation registered with
                    // Xamarin.Forms.
                    var bluetooth = Xamarin.Forms.DependencyService.Get<XamarinForms.Printing.IBluetoothPrinterConnection>();
                    // When no implementation is registered, a failed result is returned instead of
                    // throwing.
                    if (bluetooth == null)
                        return new XamarinForms.Printing.PrintingResult() { Success = false, ErrorMessage = "Bluetooth indisponibil" };
                    await bluetooth.Send(printer.DeviceName, document);
                }

                return new XamarinForms.Printing.PrintingResult() { Success = true };
            }
            catch (Exception ex)
            {
                // Errors from connecting, sending or filling the template come back as a failed
                // result carrying the exception message rather than being thrown to the caller.
                return new XamarinForms.Printing.PrintingResult() { Success = false, ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// Thermal printer name shared with GetThermalPrinterConfiguration and Print; empty when
        /// nothing is saved.
        /// </summary>
        public string PrinterName
        {
            get { return Preferences.Get("PrinterName", string.Empty); }
            set { Preferences.Set("PrinterName", value); }
        }

        public XamarinForms.Printing.PrintDrivers PrinterDriver
        {
            // Stored as int; with nothing saved the default maps to enum value 1.
            get { return (XamarinForms.Printing.PrintDrivers)Preferences.Get("PrinterDriver", 1); }
            set { Preferences.Set("PrinterDriver", (int)value); }
        }

        public PageTemplateType PrinterPageTemplateType
        {
            // Stored as an int under its own key, with 1 as the default when nothing is saved.
            get { return (PageTemplateType)Preferences.Get("PrinterPageTemplateType", 1); }
            set { Preferences.Set("PrinterPageTemplateType", (int)value); }
        }

        /// <summary>
        /// The cast maps the thermal width enum to the generic PageWidth by integer value.
        /// </summary>
        private XamarinForms.Printing.PageWidth PageWidth
        {
            // The saved thermal printer's paper width, in characters.
            get { return (XamarinForms.Printing.PageWidth)GetThermalPrinterConfiguration().PageWidth; }
        }

        public XamarinForms.Printing.ConnectionType PrinterConnectionType
        {
            // Defaults to enum value 0 when nothing is saved; it is read again on every thermal
            // print.
            get { return (XamarinForms.Printing.ConnectionType)Preferences.Get("PrinterConnectionType", 0); }
            set { Preferences.Set("PrinterConnectionType", (int)value); }
        }


        public string IPAddress
        {
            get
            {
                // Empty string when nothing is saved; since Print reads it on every call, a change
                // applies to the next thermal print.
                return Preferences.Get("IPAddress", "");
            }
            set
            {
                Preferences.Set("IPAddress", value);
            }

        }

        public int Port
        {
            get
            {
                // Defaults to 9100 when no port has been saved.
                return Preferences.Get("Port", 9100);
            }
            set
            {
                Preferences.Set("Port", value);
            }

        }

        public Task<XamarinForms.Printing.PrintingResult> PrintTestPage(XamarinForms.Printing.PrinterConfiguration printerConfiguration, bool debugPrint)
        {
            List<XamarinForms.Printing.PrintingLine> textLines = new List<XamarinForms.Printing.PrintingLine>();
            // Each line pairs text with a number passed to PrintingLine, and the last three set
            // the bold, inverse and line-draw character flags so each feature shows on the test
            // page.
            textLines.Add(new XamarinForms.Printing.PrintingLine("Hello World I am a printing sample", 2));
            textLines.Add(new XamarinForms.Printing.PrintingLine("Hello World I am a printing sample (Font - K5)", 5));
            textLines.Add(new XamarinForms.Printing.PrintingLine("Hello World I am a printing sample (Bold)", 3) { IsBold = true });
            textLines.Add(new XamarinForms.Printing.PrintingLine("Hello World I am a printing sample (White On Black)", 3) { IsInverse = true });
            textLines.Add(new XamarinForms.Printing.PrintingLine("Hello World I am a printing sample(PC Line Draw)", 3) { IsPCLineDrawCharSet = true });

            // Prints one copy using the caller's configuration, not the saved settings.
            return RenteRio.XamarinForms.DependencyService.PrintingHelper.Print(printerConfiguration, textLines, 1, debugPrint);
        }

        /// <summary>
        /// Builds the configuration from the saved Preferences each time, so setting changes apply
        /// on the next print.
        /// </summary>
        public Task<XamarinForms.Printing.PrintingResult> Print(BasePrintJob printJob, int nrCopy, bool debugPrint)
        {
            // The job's GetPrintLines output and nrCopy go straight to the helper, and this method
            // does no copy-count checks of its own.
            return RenteRio.XamarinForms.DependencyService.PrintingHelper.Print(new XamarinForms.Printing.PrinterConfiguration()
            {
                Driver = this.PrinterDriver,
                DeviceName = this.PrinterName,
                PageWidth = this.PageWidth,
                Connection = this.PrinterConnectionType,
                IPAddress = this.IPAddress,
                Port = this.Port
            }, printJob.GetPrintLines(), nrCopy, debugPrint);
        }

        /// <summary>
        /// Prints nothing and always reports success.
        /// </summary>
        public async Task<XamarinForms.Printing.PrintingResult> PrintLabels(BaseLabelPrintJob printJob, int nrCopy, bool debugPrint)
        {
            return new XamarinForms.Printing.PrintingResult() { Success = true };
        }
    }
}
