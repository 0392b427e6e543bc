/*
 * Turns a list of printing lines into one byte document and delivers it to a printer. Print calls
 * Format, which, for each copy, writes the ESC/POS reset when that driver is configured, then each
 * line's style commands and its text cut to the page width by Wrap, and ends the copy with a feed
 * and cut or a form feed. Print then sends the bytes over TCP or over the platform's Bluetooth
 * connection, and reports the outcome as a PrintingResult instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using RenteRio.XamarinForms.Printing;

namespace RenteRio.XamarinForms.DependencyService
{
    /// <summary>
    /// Formats printing lines for the configured driver and sends the document to the printer: raw
    /// TCP to IPAddress:Port for a network printer, the platform's IBluetoothPrinterConnection for a
    /// paired Bluetooth printer.
    /// </summary>
    public static class PrintingHelper
    {
        static PrintingHelper()
        {
            // Code pages 852 and 437 are not available from Encoding.GetEncoding on .NET
            // Core-based runtimes until this provider is registered. The static constructor
            // registers it before any Print or Format call.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        public static async Task<PrintingResult> Print(PrinterConfiguration configuration, List<PrintingLine> lines, int nrCopy, bool debugPrint)
        {
            try
            {
                // Formatting runs inside the try, so a failure there also becomes a failed
                // PrintingResult.
                byte[] document = Format(configuration, lines, nrCopy);

                if (debugPrint)
                {
                    foreach (var line in lines)
                        System.Diagnostics.Debug.WriteLine(line.Text);
                }

                if (configuration.Connection == ConnectionType.Network)
                {
                    using (var client = new TcpClient())
                    {
                        await client.ConnectAsync(configuration.IPAddress, configuration.Port);
                        using (var stream = client.GetStream())
                        {
                            await stream.WriteAsync(document, 0, document.Length);
                            await stream.FlushAsync();
                        }
                    }
                }
                else
                {
                    var bluetooth = Xamarin.Forms.DependencyService.Get<IBluetoothPrinterConnection>();
                    // When no platform implementation is registered, Bluetooth printing fails with
                    // a message rather than an exception.
                    if (bluetooth == null)
                        return new PrintingResult() { Success = false, ErrorMessage = "Bluetooth indisponibil" };

                    await bluetooth.Send(configuration.DeviceName, document);
                }

                return new PrintingResult() { Success = true };
            }
            catch (Exception ex)
            {
                return new PrintingResult() { Success = false, ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// The whole document, nrCopy times, as the bytes the driver expects. Lines longer than the
        /// page width (in characters of the line's font) wrap onto the next line.
        /// </summary>
        public static byte[] Format(PrinterConfiguration configuration, List<PrintingLine> lines, int nrCopy)
        {
            var text = Encoding.GetEncoding(852);
            var lineDraw = Encoding.GetEncoding(437);
            bool escPos = configuration.Driver == PrintDrivers.EscPos;

            using (var ms = new MemoryStream())
            {
                // An nrCopy of zero or less still prints one copy. Each copy repeats the whole
                // command sequence.
                for (int copy = 0; copy < Math.Max(1, nrCopy); copy++)
                {
                    if (escPos)
                        ms.Write(new byte[] { 0x1B, 0x40 }); // ESC @: initialize

                    foreach (var line in lines)
                    {
                        // Large fonts (4 and up) are double width, so half as many characters fit.
                        // Small fonts (1 and below) use font B, so a third more fit. With
                        // PageWidth 48, font 4 gives 24 columns and font 1 gives 64.
                        int columns = (int)configuration.PageWidth;
                        if (line.Font >= 4) columns /= 2;
                        else if (line.Font <= 1) columns = columns * 4 / 3;

                        if (escPos)
                        {
                            ms.Write(new byte[] { 0x1B, 0x74, (byte)(line.IsPCLineDrawCharSet ? 0 : 18) }); // ESC t: code page 437 / 852
                            ms.Write(new byte[] { 0x1B, 0x4D, (byte)(line.Font <= 1 ? 1 : 0) });            // ESC M: font B / A
                            ms.Write(new byte[] { 0x1D, 0x21, SizeOf(line.Font) });                          // GS !: character size
                            ms.Write(new byte[] { 0x1B, 0x45, (byte)(line.IsBold ? 1 : 0) });                // ESC E: bold
                            ms.Write(new byte[] { 0x1D, 0x42, (byte)(line.IsInverse ? 1 : 0) });             // GS B: white on black
                        }

                        // Uses the same code page that ESC t selected above, so the printer draws
                        // the bytes as the intended characters.
                        var encoding = line.IsPCLineDrawCharSet ? lineDraw : text;
                        foreach (var part in Wrap(line.Text ?? string.Empty, columns))
                        {
                            ms.Write(encoding.GetBytes(part));
                            ms.Write(new byte[] { 0x0A });
                        }
                    }

                    if (escPos)
                        ms.Write(new byte[] { 0x1B, 0x64, 4, 0x1D, 0x56, 0x01 }); // feed 4 lines, partial cut
                    else
                        ms.Write(new byte[] { 0x0C }); // form feed
                }

                return ms.ToArray();
            }
        }

        /// <summary>
        /// The GS ! byte holds the width multiplier in its high nibble and the height multiplier in
        /// its low nibble. Font 3 doubles height only, 4 doubles width only, 5 and above double
        /// both, and every other font prints at normal size.
        /// </summary>
        static byte SizeOf(int font)
        {
            switch (font)
            {
                case 3: return 0x01;  // double height
                case 4: return 0x10;  // double width
                default: return (byte)(font >= 5 ? 0x11 : 0x00);
            }
        }

        static IEnumerable<string> Wrap(string text, int columns)
        {
            // An empty text still yields one part, so a blank line prints as a line feed.
            if (text.Length == 0 || columns <= 0)
            {
                yield return text;
                yield break;
            }

            // Cuts at fixed counts, ignoring words: 50 characters in 24 columns give parts of 24,
            // 24 and 2.
            for (int i = 0; i < text.Length; i += columns)
                yield return text.Substring(i, Math.Min(columns, text.Length - i));
        }
    }
}
