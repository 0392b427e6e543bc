using RenteRio.WinMENTOR.API.Models.Printing;
using System.Collections.Generic;

namespace RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs
{
    /// <summary>
    /// Base for label jobs: the label type, the template it prints with, a description and the
    /// values to put into the template's slots.
    /// </summary>
    public abstract class BaseLabelPrintJob
    {
        protected BaseLabelPrintJob()
        {
        }

        public abstract LabelTypes LabelType { get; }

        public abstract BaseLabelPrinterTemplateConfig Config { get; }

        public abstract string Description { get; }

        public abstract Dictionary<int, string> Parameters { get; }
    }
}
