/*
 * Describes a test label job. It carries only its template config and supplies an empty parameter
 * map, so no slot in the template is filled from the job.
 */
using RenteRio.WinMENTOR.API.Models.Printing;
using System.Collections.Generic;

namespace RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs
{
    public class TestLabelPrintJob : BaseLabelPrintJob
    {
        LabelPrinterTemplateTestConfig _config;

        public override LabelTypes LabelType => LabelTypes.Test;
        public override BaseLabelPrinterTemplateConfig Config => _config;

        public override string Description => $"Etichetă de test";

        public TestLabelPrintJob(LabelPrinterTemplateTestConfig config)
        {
            _config = config;
        }

        /// <summary>
        /// Returns a new empty dictionary on each access.
        /// </summary>
        public override Dictionary<int, string> Parameters => new Dictionary<int, string>();
    }

}
