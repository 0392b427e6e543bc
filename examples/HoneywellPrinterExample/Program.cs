// Example of the Honeywell printer binding (RenteRio.Honeywell.Android.Printers.Sdk): lays out a Fingerprint document with text and
// a barcode and reads its data. On the Java binding runtime stand-in (stubs/Mono.Android) the Java
// printer library is absent, so each call reaches no Java code and the document has no data.
using System;
using Honeywell.Printer;

namespace HoneywellPrinterExample
{
    static class Program
    {
        static void Main()
        {
            using (var parameters = new ParametersFP())
            using (var document = new DocumentFP())
            {
                parameters.FontSize = 12;
                document.WriteText("Article 4000001", 10, 10, parameters);
                document.WriteBarCode(DocumentFP.BarcodeType.Code128, "4000001", 40, 10, parameters);

                byte[] data = document.GetDocumentData();
                Console.WriteLine("Document peer handle: 0x" + document.Handle.ToString("x"));
                Console.WriteLine(data == null
                    ? "Document data: none (no Java printer library behind the stand-in)"
                    : "Document data: " + data.Length + " bytes");
            }
        }
    }
}
