/*
 * Sends one print job to App.LocalPrintingService behind a progress dialog, taking the copy count
 * and the debug flag from the job itself. Do sets a partial progress before awaiting the print, so
 * the bar has already moved while the printer works.
 */
using System.Threading.Tasks;
using RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    /// <summary>
    /// Prints a document on the configured printer, showing progress; a failed print can be
    /// retried. With closeWhenPrinted false the dialog stays open on success until confirmed.
    /// </summary>
    public class PrintingDialog : BaseProgressDialog
    {
        private readonly BasePrintJob _printJob;
        private readonly bool _closeWhenPrinted;

        public PrintingDialog(BasePrintJob printJob, bool closeWhenPrinted) : base(Fonts.Printer)
        {
            _printJob = printJob;
            _closeWhenPrinted = closeWhenPrinted;
            Title = "Listare";
            ErrorTitleText = "Eroare listare";
            CanGoBack = false;
        }

        protected override async Task<DoResult> Do()
        {
            Text = _printJob.Description;
            Progress = 0.2;

            var result = await App.LocalPrintingService.Print(_printJob, _printJob.NrCopy, _printJob.DebugPrint);
            // On failure the error is raised, and DoResult(null) keeps the dialog open so the
            // print can be retried instead of the dialog closing.
            if (!result.Success)
            {
                RaiseError(result.ErrorMessage);
                return new DoResult(null);
            }

            // The bar is filled first, so the success message appears over a complete bar.
            Progress = 1;
            if (_closeWhenPrinted)
                return new DoResult();

            ShowMessage(DialogIcon.Success, Color.Black, "Listare", "Document listat", new DialogButton[] { (DialogButtonType.OK, "Bine") });
            return new DoResult(null);
        }
    }
}
