/*
 * Base for export packages. It holds the working year and month, a document kind and an untyped
 * list of documents, and writes them to a text file in a key=value section layout. Exporta calls
 * GetInfo for the [InfoPachet] header, then appends each document's ToString text on its own line,
 * so the document classes decide their text by overriding ToString. Documents are written in the
 * order they were added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace RenteRio.WinMENTOR.Sdk.Export.API.Classes
{
    public abstract class InfoPachet : IDisposable
    {
        public enum TipDocumente { Incasari = 0, FacturiIntrare = 1, FacturiIesire = 2, Invoices = 3,
            FacturiExport = 4, AvizeExpeditie = 5, Comenzi = 6 }

        private TipDocumente _tipDocumente;

        public Int32 AnLucru { get; }
        public Int32 LunaLucru { get; }
        public List<object> ListaDocumente { get; }

        public InfoPachet(Int32 anLucru, Int32 lunaLucru, TipDocumente tipDocumente)
        {
            this.AnLucru = anLucru;
            this.LunaLucru = lunaLucru;
            this._tipDocumente = tipDocumente;
            this.ListaDocumente = new List<object>();
        }

        public void AdaugaDocument(object document)
        {
            ListaDocumente.Add(document);
        }

        /// <summary>
        /// Header lines end in \n rather than Environment.NewLine. The total line has no line
        /// ending, and Exporta adds the separator after it.
        /// </summary>
        public string GetInfo()
        {
            string info = "[InfoPachet]\n" +
                          String.Format("AnLucru={0}\n", AnLucru) +
                          String.Format("LunaLucru={0}\n", LunaLucru);
            // A value outside the listed members adds neither a type line nor a total line.
            switch(_tipDocumente)
            {
                case TipDocumente.AvizeExpeditie: 
                    info += "TipDocument=AVIZ EXPEDITIE\n";
                    info += String.Format("TotalAvize={0}", ListaDocumente.Count());
                    break;
                case TipDocumente.Comenzi:
                    info += "TipDocument=COMANDA\n";
                    info += String.Format("TotalComenzi={0}", ListaDocumente.Count());
                    break;
                case TipDocumente.FacturiExport:
                    info += "TipDocument=FACTURA EXPORT\n";
                    info += String.Format("TotalFacturi={0}", ListaDocumente.Count());
                    break;
                case TipDocumente.FacturiIesire:
                    info += "TipDocument=FACTURA IESIRE\n";
                    info += String.Format("TotalFacturi={0}", ListaDocumente.Count());
                    break;
                case TipDocumente.FacturiIntrare:
                    info += "TipDocument=FACTURA INTRARE\n";
                    info += String.Format("TotalFacturi={0}", ListaDocumente.Count());
                    break;
                case TipDocumente.Incasari:
                    // Incasari writes no TipDocument line, only the count; with two documents, the
                    // header ends in TotalDocumente=2.
                    info += String.Format("TotalDocumente={0}", ListaDocumente.Count());
                    break;
                case TipDocumente.Invoices: 
                    info += "TipDocument=INVOICE\n";
                    info += String.Format("TotalFacturi={0}", ListaDocumente.Count());
                    break;
            }
            return info;
        }

        public bool Exporta(String FileName)
        {
            string content = GetInfo();
            // Leaves a blank line between the header and the first document.
            content += Environment.NewLine + Environment.NewLine;
            foreach (object o in ListaDocumente)
            {
                content += o.ToString() + Environment.NewLine;
            }
            // Replaces any existing file. IO exceptions propagate to the caller, so true is the
            // only value this method returns.
            File.WriteAllText(FileName, content);
            return true;
        }

        /// <summary>
        /// The package holds no resources, so Dispose does nothing; a using block around a package
        /// only marks its scope.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
