/*
 * Turns a text template into printable lines by filling in placeholder values that subclasses
 * supply. GetPrintLines splits the template's RawData on '\n' and passes each line to GetLines.
 * GetLines finds the {name} or {name_width} placeholders, asks GetValueFromParameter for each
 * name's text and cuts that text into fixed-width pieces. A line whose values need several pieces
 * is printed several times, one row per piece. Subclasses override GetValueFromParameter to supply
 * values and may override GetPrintLines to repeat parts of the template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenteRio.Essentials;
using RenteRio.WinMENTOR.API.Models.Printing;

namespace RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs
{
    public abstract class BasePrintJob
    {
        protected PrinterTemplateConfig PrintTemplate;

        public int NrCopy { get; private set; }

        public bool DebugPrint { get; private set; }

        public abstract string Description { get; }


        public BasePrintJob(PrinterTemplateConfig printTemplate, int nrCopies, bool debugPrint = false)
        {
            PrintTemplate = printTemplate;
            this.NrCopy = nrCopies;
            DebugPrint = debugPrint;
        }


        /// <summary>
        /// Holds one placeholder of a template line with its column width and its value already cut
        /// into padded rows keyed from 1.
        /// </summary>
        public class PrintingParameterLine
        {
            public string ParameterFullName
            {
                // Rebuilds the exact placeholder text, braces and width suffix included, so
                // Replace can find it; for example the name "PTot_12" gives "{PTot_12}".
                get { return $"{{{_ParameterName}}}"; }
            }

            public int ParameterLineLength { get; }
            public Dictionary<int, string> TextLine { get; }

            private string _ParameterName;

            public PrintingParameterLine(string parameterName, int parameterLineLength, Dictionary<int, string> textLine)
            {
                this._ParameterName = parameterName;
                this.ParameterLineLength = parameterLineLength;
                this.TextLine = textLine;
            }
        }

        /// <summary>
        /// Returns empty text for every name, so each placeholder prints as blanks unless a
        /// subclass overrides this.
        /// </summary>
        public virtual string GetValueFromParameter(string Parameter)
        {
            return string.Empty;
        }

        public virtual List<XamarinForms.Printing.PrintingLine> GetPrintLines()
        {
            List<XamarinForms.Printing.PrintingLine> toRet = new List<XamarinForms.Printing.PrintingLine>();

            foreach (var item in PrintTemplate.RawData.Split('\n'))
            {

                foreach (var printLine in GetLines(item))
                {
                    toRet.Add(printLine);

                }

            }

            return toRet;
        }

        protected List<XamarinForms.Printing.PrintingLine> GetLines(string templateLine)
        {
            List<XamarinForms.Printing.PrintingLine> toRet = new List<XamarinForms.Printing.PrintingLine>();

            // Trimming the end drops spaces and any carriage return left by splitting CRLF text on
            // '\n'.
            templateLine = templateLine.TrimEnd();

            if (templateLine.Contains("{")) // Variables line
            {
                List<PrintingParameterLine> parametersLines = new List<PrintingParameterLine>();

                foreach (var pn in Essentials.Tools.GetListStringBetween(templateLine, "{", "}"))
                {
                    int parameterLineLenght;
                    string[] splitParameter = pn.Split('_');
                    // The width comes from the last '_' part: "PDet_30" gives 30 and a bare "PDin"
                    // gives 1. A non-numeric suffix makes Convert.ToInt32 throw.
                    if (splitParameter.Length == 1)
                    {
                        parameterLineLenght = 1;
                    }
                    else
                    {
                        parameterLineLenght = Convert.ToInt32(splitParameter.Last());
                    }

                    Dictionary<int, string> TextLine = new Dictionary<int, string>();

                    // Only the part before the first '_' is the lookup name, so "PDet_30" asks for
                    // "PDet"; each piece is padded to the full width so the columns after it stay
                    // aligned.
                    foreach (var parameterTextLine in Essentials.Tools.SplitStringOnLength(GetValueFromParameter(pn.Split('_').First()), parameterLineLenght))
                    {
                        TextLine.Add(TextLine.Count + 1, parameterTextLine.PadRight(parameterLineLenght, ' '));
                    }

                    parametersLines.Add(new PrintingParameterLine(pn, parameterLineLenght, TextLine));

                }

                // The line is printed as many times as the longest value has pieces.
                var maxLines = parametersLines.Select(l => l.TextLine.Count).Max();

                for (int i = 0; i < maxLines; i++)
                {
                    // Every row starts from the whole template line, so fixed text repeats on each
                    // row, and a placeholder whose value has run out is filled with spaces to its
                    // width.
                    string newLine = templateLine;

                    foreach (var pl in parametersLines)
                    {
                        if (pl.TextLine.ContainsKey(i + 1))
                        {
                            newLine = newLine.Replace(pl.ParameterFullName, pl.TextLine[i + 1]);
                        }
                        else
                        {
                            newLine = newLine.Replace(pl.ParameterFullName, " ".PadRight(pl.ParameterLineLength, ' '));
                        }
                    }


                    toRet.Add(new XamarinForms.Printing.PrintingLine(newLine, 2));
                }




            }
            else
            {
                toRet.Add(new XamarinForms.Printing.PrintingLine(templateLine, 2));
            }

            return toRet;
        }

    }
}
