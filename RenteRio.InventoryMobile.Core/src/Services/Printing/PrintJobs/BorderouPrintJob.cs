/*
 * Prints a collection summary for one agent over a date range and lists each receipt.
 * GetPrintLines walks the template line by line. A line starting with {PDataOra_ is a per-receipt
 * block: it is repeated once for each receipt and split on {NewLine} into separate template lines,
 * while the current receipt is kept in a field that GetValueFromParameter reads. Every other line
 * is rendered once through the base GetLines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.WinMENTOR.Sdk.Entities.Trezorerie.Incasari;

namespace RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs
{
    public class BorderouPrintJob: BasePrintJob
    {
        private string _denumireSofer;
        private DateTime _dinData;
        private DateTime _panaIn;
        private BorderouIncasare incasare;

        /// <summary>
        /// Shows the agent name on one line and the date range, in short-date form, on the next.
        /// </summary>
        public override string Description => $"{_denumireSofer}\n{_dinData.ToShortDateString()}-{_panaIn.ToShortDateString()}";

        public override string ToString()
        {
            return "Borderou";
        }
        public class BorderouIncasare
        {
            public DateTime DataIncasare { get; set; }
            public string SerieChitanta { get; set; }
            public string NumarChitanta { get; set; }

            public decimal Total { get; set; }

            public string SerieFactura { get; set; }
            public int NumarFactura { get; set; }
            public string DenumireClient { get; set; }
            public string Adresa { get; set; }
            public bool IncasarePrinBanca { get; set; }
            public Incasare.TipTranzactieEnum TipTranzactie { get; set; }
        }
        public BorderouPrintJob(string userName, DateTime from, DateTime to, List<BorderouIncasare> incasari, PrinterTemplateConfig printerTemplate, int nrCopy = 1) : base(printerTemplate, nrCopy)
        {
            _denumireSofer = userName;
            _dinData = from;
            _panaIn = to;
            _incasari = incasari;
        }
        private List<BorderouIncasare> _incasari;

        /// <summary>
        /// The first four names use data for the whole job. The receipt names read the field that
        /// GetPrintLines sets, so they only have a value inside the per-receipt block.
        /// </summary>
        public override string GetValueFromParameter(string Parameter)
        {
            switch (Parameter)
            {
                case "ParamAgent":
                    return _denumireSofer;

                case "PDin":
                    return _dinData.ToString("dd-MM-yyyy");
                case "Ppin":
                    return _panaIn.ToString("dd-MM-yyyy");
                case "ParamTotInc":
                    // Sums all receipts, rounds to two decimals and applies N formatting, so
                    // 1234.567 becomes 1234.57 and shows as "1,234.57" under an English culture.
                    return $"{decimal.Round(_incasari.Sum(x => x.Total), 2):N}";
                case "PDataOra":
                    return this.incasare.DataIncasare.ToString("dd-MM-yyyy HH:mm");
                case "PChit":
                    return $"{this.incasare.SerieChitanta} {this.incasare.NumarChitanta}";
                case "PTot":
                    return $"{decimal.Round(this.incasare.Total, 2):N}";
                case "PFact":
                    return $"{this.incasare.SerieFactura} {this.incasare.NumarFactura}";
                case "PDet":
                    return $"{this.incasare.DenumireClient} {this.incasare.Adresa}";
                default:
                    return "";
            }
        }

        public override List<XamarinForms.Printing.PrintingLine> GetPrintLines()
        {
            var toRet = new List<XamarinForms.Printing.PrintingLine>();

            foreach (var item in PrintTemplate.RawData.Split('\n'))
            {
                // The marker must open the line with no leading spaces. With no receipts the block
                // produces no lines.
                if (item.StartsWith("{PDataOra_"))
                {

                    foreach (var inc in _incasari)
                    {
                        // Set before rendering so that the receipt names resolve to this receipt.
                        this.incasare = inc;

                        foreach (var n in item.Split("{NewLine}"))
                        {
                            foreach (var incLine in GetLines(n))
                            {
                                toRet.Add(incLine);
                            }
                        }

                    }

                }
                else
                {
                    foreach (var printLine in GetLines(item))
                    {
                        toRet.Add(printLine);
                    }
                }
            }

            return toRet;
        }
    }
}
