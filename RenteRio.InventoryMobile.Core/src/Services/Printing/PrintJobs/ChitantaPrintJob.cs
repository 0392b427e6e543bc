/*
 * Holds the data of one receipt and turns template parameter names into the text printed for them.
 * Client, invoice and amount values come from the properties, which the caller must set before
 * printing. Supplier values are read from the current firm in the shared DataSource instance each
 * time they are asked for. Parameter names that are not recognised give an empty string.
 */
using System;
using System.Globalization;
using RenteRio.Essentials;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.WinMENTOR.API.Models.Printing;

namespace RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs
{
    public class ChitantaPrintJob : BasePrintJob
    {
        public DateTime DataChitanta {get;set;}
        public string SerieChitanta {get;set;}
        public long NumarChitanta {get;set;}
        public decimal ValoareIncasata {get;set;}
        public string Delegat {get;set;}
        public string SerieFactura {get;set;}
        public long NumarFactura {get;set;}
        public string RegComClient {get;set;}
        public string CFClient {get;set;}
        public string DenumireClient {get;set;}
        public string AdresaClient {get;set;}

        /// <summary>
        /// Prints two copies unless told otherwise, and passes false for the base class's third
        /// argument.
        /// </summary>
        public ChitantaPrintJob(PrinterTemplateConfig printerTemplate, int nrCopy = 2) : base(printerTemplate, nrCopy, false)
        {
        }

        /// <summary>
        /// Uses the current culture's short date format, unlike the fixed format used for
        /// ParamDataChitanta.
        /// </summary>
        public override string Description => $"{DataChitanta.ToShortDateString()} - {SerieChitanta} {NumarChitanta}";

        public override string ToString()
        {
            return "Chitanță";
        }

        /// <summary>
        /// Some paired names, such as paramSocietateC and ParamDenumireFurnizor, are aliases that
        /// return the same value.
        /// </summary>
        public override string GetValueFromParameter(string Parameter)
        {
            switch (Parameter)
            {
                case "ParamNumeDelegat":
                    return Delegat;
                case "ParamDenumireClient":
                    return DenumireClient ?? string.Empty;
                case "ParamAdresaClient":
                    return AdresaClient;
                case "ParamCodFiscalClient":
                    return CFClient ?? string.Empty;
                case "ParamRegComClient":
                    return RegComClient ?? string.Empty;
                case "paramSocietateC":
                case "ParamDenumireFurnizor":
                    return DataSource.Instance.CurrentWMFirma.Denumire ?? string.Empty;
                case "ParamAdresaFurnizor":
                case "paramSocAdresaC":
                    return DataSource.Instance.CurrentWMFirma.Adresa ?? string.Empty;
                case "paramSocCUIC":
                case "ParamCodFiscalFurnizor":
                    return DataSource.Instance.CurrentWMFirma.CF ?? string.Empty;
                case "ParamRegComFurnizor":
                    return DataSource.Instance.CurrentWMFirma.J ?? string.Empty;
                case "ParamSumaDe":
                    // decimal.Round rounds a midpoint to the even digit by default, so 12.345
                    // gives 12.34 and 12.355 gives 12.36. The result is then formatted with the
                    // current culture.
                    return decimal.Round(Convert.ToDecimal(ValoareIncasata), 2).ToString();
                case "ParamAdica":
                    // The amount is converted to double and passed to Tools.TranslateNumber with
                    // Romanian culture.
                    return Tools.TranslateNumber((double)ValoareIncasata, new CultureInfo("ro-RO"));
                case "ParamNumarChitanta":
                    return SerieChitanta + " " + NumarChitanta.ToString();
                case "ParamDataChitanta":
                    // Always day-month-year with dashes, whatever the device culture is.
                    return DataChitanta.ToString("dd-MM-yyyy");
                case "ParamReprezentand":
                    // For example, series AB and number 17 give "Plata facturii AB 17".
                    return string.Format("Plata facturii {0}", new object[] { SerieFactura + " " + NumarFactura.ToString() });
                default:
                    return "";
            }
        }
    }
}
