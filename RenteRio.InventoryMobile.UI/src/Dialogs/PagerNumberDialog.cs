/*
 * Numeric input dialog that also accepts a scanned pager barcode, turning it into the number and
 * confirming the dialog at once.
 */
using System;
using RenteRio.XamarinForms;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    public class PagerNumberDialog : NumericInput, IBarcodeScanner
    {
        public PagerNumberDialog(DialogIcon dialogIcon, string title, double defaultValue = 0)
            : base(dialogIcon, title, defaultValue)
        {

        }

        public void BarcodeFinishScan(string text)
        {
            // Removes every "PG" and then parses the rest, so "PG12" gives 12; any leftover
            // non-digit text makes Convert.ToInt32 throw a FormatException.
            Value = Convert.ToInt32(text.Replace("PG", ""));
            SetResult(DialogButtonType.Affirmative);
        }

        public void BarcodeScanning(bool value)
        {
        }

        public bool IsScanEnabled() => true;
    }
}
