using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RenteRio.Essentials;
using RenteRio.Http;
using RenteRio.InventoryMobile.Core.Services.Http;
using RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs;
using RenteRio.Network.Models;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.WinMENTOR.API.Models.Printing.Responses;
using Xamarin.Essentials;

namespace RenteRio.InventoryMobile.Core.Services.Printing
{
    /// <summary>
    /// Printer settings live in device Preferences and survive restarts; templates are held only in
    /// memory and must be loaded through RefreshTemplates first.
    /// </summary>
    public class LocalPrintingService : ILocalPrintingService
    {
        private List<PrinterTemplateConfig> _configs;

        /// <summary>
        /// Fetches templates for the current page template type, so call it again after changing
        /// PrinterPageTemplateType.
        /// </summary>
        public async Task<BaseResponse> RefreshTemplates()
        {
            HttpPrintingService httpPrintingService = new HttpPrintingService();

            HttpResponseMessage<PrintingTemplatesConfigResponse> resp = await httpPrintingService.PrintingTemplatesConfig(this.PrinterPageTemplateType);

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
            get { return (PageTemplateType)Preferences.Get("PrinterPageTemplateType", 1); }
            set { Preferences.Set("PrinterPageTemplateType", (int)value); }
        }

        private XamarinForms.Printing.PageWidth PageWidth
        {
            // Every type other than A4 prints at 80 mm width.
            get { return PrinterPageTemplateType == PageTemplateType.A4 ? XamarinForms.Printing.PageWidth.A4 : XamarinForms.Printing.PageWidth.M80mm; }
        }

        public XamarinForms.Printing.ConnectionType PrinterConnectionType
        {
            get { return (XamarinForms.Printing.ConnectionType)Preferences.Get("PrinterConnectionType", 0); }
            set { Preferences.Set("PrinterConnectionType", (int)value); }
        }


        public string IPAddress
        {
            get
            {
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
