using System;

namespace RenteRio.XamarinForms.Printing
{
    /// <summary>
    /// How the printer is reached: a paired Bluetooth device (by name) or a network printer
    /// (IPAddress:Port, raw TCP).
    /// </summary>
    public enum ConnectionType
    {
        Bluetooth = 0,
        Network = 1
    }

    /// <summary>
    /// The command language the receipt printer understands. PlainText sends the text only; EscPos
    /// adds the ESC/POS commands for font size, bold, inverse and code page.
    /// </summary>
    public enum PrintDrivers
    {
        PlainText = 0,
        EscPos = 1
    }

    /// <summary>
    /// Drivers offered for the thermal (receipt) printer settings; same command languages as PrintDrivers.
    /// </summary>
    public enum ThermalPrintDrivers
    {
        PlainText = PrintDrivers.PlainText,
        EscPos = PrintDrivers.EscPos
    }

    /// <summary>
    /// Drivers offered for the label printer settings.
    /// </summary>
    public enum LabelPrintDrivers
    {
        Fingerprint = 0,
        Zpl = 1
    }

    /// <summary>
    /// Paper width; the value is the number of characters a line holds in the normal font.
    /// PageWidth80 and M80mm are the 80 mm roll, htmlSize3 and A4 the full page.
    /// </summary>
    public enum PageWidth
    {
        M58mm = 32,
        M80mm = 48,
        PageWidth80 = M80mm,
        A4 = 96,
        htmlSize3 = A4
    }

    /// <summary>
    /// Roll width of the thermal printer; the value is the number of characters a line holds.
    /// </summary>
    public enum ThermalPrinterPageWidth
    {
        _80MM = 48,
        _100MM = 64
    }

    /// <summary>
    /// One line of a printed document. Font: 1 small, 2 normal, 3 double height, 4 double width,
    /// 5 and above double width and height.
    /// </summary>
    public class PrintingLine
    {
        public PrintingLine(string text, int font)
        {
            Text = text;
            Font = font;
        }

        public string Text { get; set; }
        public int Font { get; set; }
        public bool IsBold { get; set; }
        public bool IsInverse { get; set; }
        /// <summary>
        /// Prints the line in the PC437 code page, which holds the box drawing characters.
        /// </summary>
        public bool IsPCLineDrawCharSet { get; set; }
    }

    public class PrinterConfiguration
    {
        public PrintDrivers Driver { get; set; }
        /// <summary>
        /// Name of the paired Bluetooth device (Bluetooth connection).
        /// </summary>
        public string DeviceName { get; set; }
        public PageWidth PageWidth { get; set; } = PageWidth.M80mm;
        public ConnectionType Connection { get; set; }
        public string IPAddress { get; set; }
        public int Port { get; set; } = 9100;
    }

    /// <summary>
    /// Saved settings of the thermal (receipt) printer.
    /// </summary>
    public class ThermaPrinterConfiguration
    {
        public string DeviceName { get; set; }
        public ThermalPrintDrivers Driver { get; set; }
        public ThermalPrinterPageWidth PageWidth { get; set; } = ThermalPrinterPageWidth._80MM;
        public ConnectionType ConnectionType { get; set; }
        public string IPAddress { get; set; }
        public int Port { get; set; } = 9100;
    }

    /// <summary>
    /// Saved settings of the label printer.
    /// </summary>
    public class LabelPrinterConfiguration
    {
        public string DeviceName { get; set; }
        public LabelPrintDrivers Driver { get; set; }
        public ConnectionType ConnectionType { get; set; }
        public string IPAddress { get; set; }
        public int Port { get; set; } = 9100;
    }

    public class PrintingResult
    {
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class BluetoothPairedDevice
    {
        public string Name { get; set; }
        public string Address { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Sends raw bytes to a paired Bluetooth printer. The platform project registers its
    /// implementation in Xamarin.Forms.DependencyService.
    /// </summary>
    public interface IBluetoothPrinterConnection
    {
        System.Threading.Tasks.Task Send(string deviceName, byte[] data);
    }
}
