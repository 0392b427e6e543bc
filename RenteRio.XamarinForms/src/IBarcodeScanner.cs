namespace RenteRio.XamarinForms
{
    /// <summary>
    /// A page (or its view model) that takes barcodes from the hardware scanner: the platform
    /// activity reports scanning in progress and hands over each finished code while scanning is
    /// enabled.
    /// </summary>
    public interface IBarcodeScanner
    {
        void BarcodeFinishScan(string text);
        void BarcodeScanning(bool value);
        bool IsScanEnabled();
    }
}
