/*
 * Page that routes barcode scanner callbacks to its editEAN field, so the scanning state, the
 * scanned text and the enabled check all go through that one field.
 */
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Receptions;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ReceptionPage : BaseContentPage, IBarcodeScanner
{
    public ReceptionPage()
    {
        InitializeComponent();
    }


    public void BarcodeScanning(bool value)
    {
        editEAN.Scanning = value;
    }


    public void BarcodeFinishScan(string text)
    {
        editEAN.ReadBarcode(text);
    }


    public bool IsScanEnabled()
    {
        return editEAN.ScanEnabled;
    }


    protected override bool OnBackButtonPressed()
    {
        // Returning true marks the hardware back press as handled, so the page is never popped by
        // it.
        return true;
    }
}
