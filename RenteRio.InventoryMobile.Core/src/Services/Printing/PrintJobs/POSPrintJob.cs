/*
 * Builds the printed lines of a receipt from a thermal-printer text template. GetPrintLines splits
 * the template's raw text into lines. A line starting with the {ParamReprezentand_ marker is
 * replaced by a heading plus one line per entry in Facturi. Every other line goes to the inherited
 * GetLines, and its results are appended in template order. GetValueFromParameter maps parameter
 * names to this job's properties, or to the firm held in DataSource.Instance.CurrentWMFirma.
 * Callers set the properties after construction and before printing.
 */
using RenteRio.Essentials;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.XamarinForms.Printing;
using System;
using System.Collections.Generic;

namespace RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs
{
    public class POSPrintJob : BasePrintJob
    {
        public DateTime DataChitanta { get; set; }

        public string SerieChitanta { get; set; }

        public string NumarChitanta { get; set; }

        public decimal ValoareIncasata { get; set; }

        public string Delegat { get; set; }
        public string RegComClient { get; set; }
        public string CFClient { get; set; }
        public string DenumireClient { get; set; }
        public string AdresaClient { get; set; }
        public TipOperatie Operatie { get; set; }

        /// <summary>
        /// Defaults to RON unless the caller sets another value.
        /// </summary>
        public string Moneda { get; set; } = "RON";

        /// <summary>
        /// Starts as an empty list, so GetPrintLines can read Count and loop without a null check.
        /// An empty list still prints the plural heading, because Count is 0, not 1.
        /// </summary>
        public List<POSPrintJobFacturaData> Facturi { get; set; } = new List<POSPrintJobFacturaData>();


        /// <summary>
        /// nrCopy defaults to 2 and is passed, together with the template, to the base job.
        /// </summary>
        public POSPrintJob(ThermalPrinterTemplateConfig printerTemplate, int nrCopy = 2)
            : base(printerTemplate, nrCopy)
        {

        }

        /// <summary>
        /// Joins the short date in the current culture with the series and number, as date, " - ",
        /// series, a space, number.
        /// </summary>
        public override string Description { get => DataChitanta.ToShortDateString() + " - " + SerieChitanta + " " + NumarChitanta; }


        public override string ToString()
        {
            return "Chitanță";
        }

        /// <summary>
        /// Matching is exact and case-sensitive, and any unknown name yields an empty string.
        /// Delegat and AdresaClient are returned as stored, while the other client fields are
        /// coalesced to empty.
        /// </summary>
        public override string GetValueFromParameter(string Parameter)
        {
            switch (Parameter)
            {

                case "ParamNumeDelegat":
                    return this.Delegat;

                case "ParamDenumireClient":
                    return (this.DenumireClient ?? string.Empty);
                case "ParamAdresaClient":
                    return this.AdresaClient;
                case "ParamCodFiscalClient":
                    return (this.CFClient ?? string.Empty);
                case "ParamRegComClient":
                    return (this.RegComClient ?? string.Empty);
                // Two spellings map to the same supplier field, so templates using either form
                // resolve alike; the same holds for the address and fiscal-code pairs below.
                case "paramSocietateC":
                case "ParamDenumireFurnizor":
                    // Supplier data is read from the current firm at the moment of printing, so
                    // that firm must already be set on DataSource.Instance.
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
                    // Rounds to two decimals with Math.Round's default to-even midpoint rule, so
                    // 12.345 becomes 12.34, then formats with the current culture's separator.
                    return Math.Round(Convert.ToDecimal(ValoareIncasata), 2).ToString();
                case "ParamAdica":
                    // The text comes from Tools.TranslateNumber, given the amount as a double and
                    // the ro-RO culture.
                    return Tools.TranslateNumber(Convert.ToDouble(ValoareIncasata), new System.Globalization.CultureInfo("ro-RO"));
                case "ParamNumarChitanta":
                    return SerieChitanta + " " + NumarChitanta.ToString();
                case "ParamDataChitanta":
                    // Uses a fixed day-month-year pattern with zero padding, independent of
                    // culture, unlike Description.
                    return DataChitanta.ToString("dd-MM-yyyy");
                default:
                    return "";
            }
        }

        public override List<PrintingLine> GetPrintLines()
        {
            var printLines = new List<PrintingLine>();
            // Splits on '\n' only, so with CRLF templates each line keeps its trailing '\r' when
            // passed on.
            var lines = PrintTemplate.RawData.Split(new char[] { '\n' });

            foreach (var line in lines)
            {
                // Only the start of the line is tested; the rest of the marker line is not
                // printed.
                if (line.StartsWith("{ParamReprezentand_"))
                {
                    // Operatie chooses the heading verb, and a Count of exactly 1 chooses the
                    // singular "documentului" over the plural "documentelor".
                    var operatie = this.Operatie == TipOperatie.Incasare ? "Incasarea " : "Plata";
                    printLines.Add(new PrintingLine((this.Facturi.Count == 1) ? operatie + " documentului: " : (operatie + " documentelor: "), 2));

                    foreach (var factura in this.Facturi)
                    {
                        string tipDocument = string.Empty;
                        // Aviz has no case here, so Aviz entries print with an empty type prefix.
                        switch (factura.TipDocument)
                        {
                            case POSPrintJob.POSPrintJobFacturaData.Tip.Factura:
                                tipDocument = "Factura: ";
                                break;
                            case POSPrintJob.POSPrintJobFacturaData.Tip.Retur:
                                tipDocument = "Factura retur: ";
                                break;

                            case POSPrintJob.POSPrintJobFacturaData.Tip.Avans:
                                tipDocument = "Avans: ";
                                break;

                        }

                        // Total is formatted with four decimals, so 150.5 prints as "150.5000",
                        // using the current culture's decimal separator.
                        printLines.Add(new PrintingLine(tipDocument + " " + factura.Serie + " " + factura.Numar + ", valoare:" + factura.Total.ToString("0.0000"), 2));

                    }
                }
                else
                {
                    // Non-marker lines are expanded by the base class, and each resulting line is
                    // kept in order.
                    var toate = this.GetLines(line);

                    foreach (var item in toate)
                    {
                        printLines.Add(item);
                    }
                }
            }
            return printLines;
        }

        /// <summary>
        /// Chooses between the two heading verbs in GetPrintLines.
        /// </summary>
        public enum TipOperatie
        {
            Incasare,
            Plata
        }



        /// <summary>
        /// One document listed under the receipt heading. Its type picks the printed prefix, and
        /// series, number and total form the rest of the line.
        /// </summary>
        public class POSPrintJobFacturaData
        {
            public Tip TipDocument { get; set; }

            public string Serie { get; set; }

            public long Numar { get; set; }

            public double Total { get; set; }

            public enum Tip
            {
                Factura,
                Retur,
                Avans,
                Aviz
            }
        }
    }
}
