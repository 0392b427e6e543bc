/*
 * Turns an outgoing invoice into printer lines by filling a text template. GetPrintLines walks the
 * template row by row. Rows starting with "{PU_" are repeated once per invoice line, with
 * _LinieSelectata set to that line before the row is expanded; every other row is expanded once.
 * GetValueFromParameter supplies the text for each named parameter. It takes invoice values from
 * _Factura, supplier values from the current company in the data source, and item values from
 * _LinieSelectata.
 */
using RenteRio.InventoryMobile.Core.Services.Printing;
using RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri.Adrese;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using RenteRio.XamarinForms.Printing;
using System;
using System.Collections.Generic;
using System.Linq;


namespace RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs
{
    public class FacturaPrintJob : BasePrintJob
    {
        /// <summary>
        /// _LinieSelectata is the state shared between GetPrintLines and GetValueFromParameter. It
        /// holds whichever invoice line GetPrintLines selected last and stays on the final line
        /// after a repeated row finishes.
        /// </summary>
        FacturaIesire _Factura;
        WMIesireLinie _LinieSelectata;

        public override string Description
        {
            get
            {
                // Short date in the current culture, a dash, then series and number; series "AB"
                // and number 12 give "<date>-AB 12".
                return $"{_Factura.DataDocument.ToShortDateString()}-{_Factura.SerieFactura} {_Factura.NumarFactura}";
            }
        }

        public override string ToString()
        {
            return "Factură";
        }

        /// <summary>
        /// Two copies unless the caller says otherwise; the count and the template go to the base
        /// print job.
        /// </summary>
        public FacturaPrintJob(FacturaIesire facturaIesire, PrinterTemplateConfig printerTemplate, int nrCopy = 2) : base(printerTemplate, nrCopy)
        {
            _Factura = facturaIesire;
        }

        public override string GetValueFromParameter(string Parameter)
        {
            // Matching is exact and case-sensitive, so names such as "paramSocietateA" and
            // "ParamdataPrimire" must appear in the template with that casing. Any name not listed
            // yields an empty string.
            switch (Parameter)
            {
                case "ParamCantResp": //Cant resp
                    return "0";
                case "ParamNumarFactura":
                    return _Factura.SerieFactura + " " + _Factura.NumarFactura;
                case "ParamDataFactura":
                    return _Factura.DataDocument.ToString("dd-MM-yyyy");
                // The A and B blocks both describe the client, while the C block describes the
                // current company.
                case "paramSocietateA":
                    return _Factura.Client.Denumire ?? string.Empty;
                case "paramSocAdresaA":
                    // The address is the client address whose CodUnic equals the invoice's
                    // FkeyLocatie; with no match the result is empty.
                    return _Factura.Client.Addresses.Where(x => x.CodUnic == _Factura.FkeyLocatie).FirstOrDefault()?.ToString() ?? "";
                case "paramSocCUIA":
                    return _Factura.Client.CodFiscal ?? string.Empty;
                case "paramSocietateB":
                    return _Factura.Client.Denumire ?? string.Empty;
                case "paramSocAdresaB":
                    return _Factura.Client.Addresses.Where(x => x.CodUnic == _Factura.FkeyLocatie).FirstOrDefault()?.ToString() ?? "";
                case "paramSocCUIB":
                    return _Factura.Client.CodFiscal ?? string.Empty;
                case "paramSocietateC":
                    return Core.DataManager.DataSource.Instance.CurrentWMFirma.Denumire ?? string.Empty;
                case "paramSocAdresaC":
                    return Core.DataManager.DataSource.Instance.CurrentWMFirma.Adresa ?? string.Empty;
                case "paramSocCUIC":
                    return Core.DataManager.DataSource.Instance.CurrentWMFirma.CF ?? string.Empty;
                case "ParamDenumireClient":
                    return _Factura.Client.Denumire ?? string.Empty;
                case "ParamAdresaClient":
                    return _Factura.Client.Addresses.Where(x => x.CodUnic == _Factura.FkeyLocatie).FirstOrDefault()?.ToString() ?? "";
                case "ParamDenumireFurnizor":
                    return DataManager.DataSource.Instance.CurrentWMFirma.Denumire ?? string.Empty;
                case "ParamAdresaFurnizor":
                    return DataManager.DataSource.Instance.CurrentWMFirma.Adresa ?? string.Empty;
                case "ParamCodFiscalClient":
                    return _Factura.Client.CodFiscal ?? string.Empty;
                case "ParamCodFiscalFurnizor":
                    return DataManager.DataSource.Instance.CurrentWMFirma.CF ?? string.Empty;
                case "ParamRegComClient":
                    return _Factura.Client.RegCom ?? string.Empty;
                case "ParamTTotal":
                    // Math.Round to two places rounds midpoints to even, so 1.125 prints as 1.12,
                    // and ToString uses the current culture's decimal separator.
                    return Math.Round(_Factura.Valoare, 2).ToString();
                case "ParamTTVA":
                    return Math.Round(_Factura.Tva, 2).ToString();
                case "ParamTotal":
                    return Math.Round(_Factura.Total, 2).ToString();
                case "ParamObservatii":
                    return _Factura.Observatii ?? string.Empty;
                case "ParamArt":
                    // Item parameters read _LinieSelectata, so their values come from the invoice
                    // line GetPrintLines selected most recently.
                    return _LinieSelectata.Articol ?? string.Empty;
                case "PU":
                    return _LinieSelectata.UM ?? string.Empty;
                case "PCan":
                    return _LinieSelectata.Cantitate.ToString();
                case "PPret":
                    return Math.Round(_LinieSelectata.Pret, 2).ToString();
                case "PVal":
                    return Math.Round(_LinieSelectata.Valoare, 2).ToString();
                case "PTva":
                    return Math.Round(_LinieSelectata.TVA, 2).ToString();
                case "C":
                    return " ";
                case "S":
                    return " ";
                case "ParamdataPrimire":
                    // The receipt date is the device's date at print time, not the invoice date.
                    return DateTime.Now.ToString("dd-MM-yyyy");
                case "ParamNumeDelegat":
                    return string.Empty;
                case "ParamNumarAuto":
                    return string.Empty;
                default:
                    return "";
            }
        }

        public override List<PrintingLine> GetPrintLines()
        {
            List<PrintingLine> Lines = new List<PrintingLine>();

            // Each newline-separated template row is handled on its own, in template order.
            string[] templates = PrintTemplate.RawData.Split('\n');

            foreach (string tmp in templates)
            {
                // A row starting with "{PU_" is the item row. It is expanded once per line in
                // _Factura.Linii, and each pass splits it on "{NewLine}" so one row can yield
                // several printed segments. A row with two segments on an invoice of three lines
                // calls GetLines six times.
                if (tmp.StartsWith("{PU_"))
                {
                    foreach (WMIesireLinie iesireLinii in _Factura.Linii)
                    {
                        // Set before GetLines runs so the item parameters in this pass resolve to
                        // the current invoice line.
                        _LinieSelectata = iesireLinii;
                        string[] Y = tmp.Split(new[] { "{NewLine}" }, StringSplitOptions.None);

                        foreach (string s in Y)
                        {
                            foreach (PrintingLine pl in GetLines(s))
                            {
                                Lines.Add(pl);
                            }
                        }
                    }
                }
                else
                {
                    foreach (PrintingLine pl in GetLines(tmp))
                    {
                        Lines.Add(pl);
                    }
                }
            }

            return Lines;
        }
    }
}
