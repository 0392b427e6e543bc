/*
 * Builds sales-order documents with their article lines and renders each as INI-style text for an
 * export packet. A DocumentComanda holds fixed header values plus a growable list of Articol. Its
 * ToString writes a [Comanda_N] header section, a blank line, then an [Items_N] section with one
 * line per article. The shared Index N is what ties the two sections together. ExportComenzi
 * registers itself with the InfoPachet base under TipDocumente.Comenzi for a given year and month,
 * and its AdaugaDocument hands typed documents to the base.
 */
using RenteRio.WinMENTOR.Sdk.Export.API.Classes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenteRio.WinMENTOR.Sdk.Export.API
{
    public class ExportComenzi : InfoPachet
    {
        public class DocumentComanda {
            public readonly int Index;
            public readonly string NrDoc;
            public readonly string MarcaAgent;
            public readonly string SimbolCarnet;
            public readonly DateTime Data;
            public readonly string CodClient;
            public readonly string Locatie;
            public readonly string Moneda;
            public readonly string Observatii;
            /// <summary>
            /// The field is readonly, but the list behind it is not: AdaugaArticol appends to it
            /// after construction. A list passed to the constructor is stored by reference, so the
            /// caller's later changes also show up here.
            /// </summary>
            public readonly List<Articol> ListaArticole;

            /// <summary>
            /// Counted on every read, so ToString reports the articles present at render time,
            /// including those added after construction.
            /// </summary>
            public int TotalArticole => ListaArticole.Count();

            public DocumentComanda(
                int index,
                string nrDoc,
                string marcaAgent,
                string simbolCarnet,
                DateTime data,
                string codClient,
                string locatie,
                string moneda,
                string observatii,
                List<Articol> listaArticole = null)
            {

                // A null or omitted list is replaced with an empty one, so AdaugaArticol and
                // ToString never see null.
                if (listaArticole == null) {
                    listaArticole = new List<Articol>();
                }

                this.Index = index;
                this.NrDoc = nrDoc;
                this.MarcaAgent = marcaAgent;
                this.SimbolCarnet = simbolCarnet;
                this.Data = data;
                this.CodClient = codClient;
                this.Locatie = locatie;
                this.Moneda = moneda;
                this.Observatii = observatii;
                this.ListaArticole = listaArticole;
            }

            public void AdaugaArticol(Articol articol) {
                ListaArticole.Add(articol);
            }

            /// <summary>
            /// Parameter order differs from the Articol constructor: here termenLivrare comes
            /// before observatii. The call below reorders them into the constructor's order of
            /// observatii, codAlternativ, termenLivrare.
            /// </summary>
            public void AdaugaArticol(int index, string identificatorArticol, string um, decimal cantitate, decimal pret, decimal adaosDiscount, DateTime? termenLivrare, string observatii, string codAlternativ = null) {
                ListaArticole.Add(new Articol(index, identificatorArticol, um, cantitate, pret, adaosDiscount, observatii, codAlternativ, termenLivrare));
            }

            /// <summary>
            /// String values are written as given; a null field leaves nothing after '='. Data uses
            /// two-digit day and month with a four-digit year, separated by dots.
            /// </summary>
            public override string ToString()
            {
                string txt = string.Format("[Comanda_{0}]{1}", this.Index, Environment.NewLine);
                txt += string.Format("NrDoc={0}{1}", this.NrDoc, Environment.NewLine);
                txt += string.Format("Agent={0}{1}", this.MarcaAgent, Environment.NewLine);
                txt += string.Format("SimbolCarnet={0}{1}", SimbolCarnet, Environment.NewLine);
                txt += string.Format("Data={0}{1}", Data.ToString("dd.MM.yyyy"), Environment.NewLine);
                txt += string.Format("CodClient={0}{1}", this.CodClient, Environment.NewLine);
                txt += string.Format("Locatie={0}{1}", this.Locatie, Environment.NewLine);
                txt += string.Format("Moneda={0}{1}", this.Moneda, Environment.NewLine);
                txt += string.Format("TotalArticole={0}{1}", this.TotalArticole, Environment.NewLine);
                txt += string.Format("Observatii={0}{1}", this.Observatii, Environment.NewLine);
                txt += Environment.NewLine;

                // Reuses the document Index, so document 3 produces [Comanda_3] followed by
                // [Items_3].
                txt += string.Format("[Items_{0}]{1}", this.Index, Environment.NewLine);
                // Each article's text, which may itself span two lines, is followed by a newline.
                ListaArticole.ForEach(linie =>
                {
                    txt += linie.ToString();
                    txt += Environment.NewLine;
                });

                return txt;
            }

            public class Articol
            {
                public readonly int Index;
                public readonly string IdentificatorArticol;
                public readonly string UM;
                public readonly decimal Cantitate;
                public readonly decimal Pret;
                public readonly decimal AdaosDiscount;
                public readonly DateTime? TermenLivrare;
                public readonly string Observatii;
                public readonly string CodAlternativ;

                public Articol(int index, string identificatorArticol, string um, decimal cantitate, decimal pret, decimal adaosDiscount, string observatii, string codAlternativ = null, DateTime? termenLivrare = null)
                {
                    this.Index = index;
                    this.IdentificatorArticol = identificatorArticol;
                    this.UM = um;
                    this.Cantitate = cantitate;
                    this.Pret = pret;
                    this.AdaosDiscount = adaosDiscount;
                    this.TermenLivrare = termenLivrare;
                    this.Observatii = observatii;
                    this.CodAlternativ = codAlternativ;
                }

                public override string ToString()
                {
                    // Eight semicolon-separated values with a trailing ';'. A null TermenLivrare
                    // formats as an empty field, so the column count stays the same. For example,
                    // Index 2, "A1", "BUC", 3, 10.5, 0, no term and "x" give
                    // Item_2=A1;BUC;3;10.5;0;;x; when the current culture uses '.' as decimal
                    // separator, since these decimals use default formatting.
                    string txt = "Item_{0}={1};{2};{3};{4};{5};{6};{7};";

                    txt = string.Format(txt,
                        Index,
                        IdentificatorArticol,
                        UM,
                        Cantitate,
                        Pret,
                        AdaosDiscount,
                        TermenLivrare?.ToString("dd.MM.yyyy"),
                        Observatii);

                    // Only a non-blank alternative code adds a second line keyed by the same
                    // index, e.g. Item_2_CodAlternativ=B7.
                    if (!string.IsNullOrWhiteSpace(CodAlternativ))
                    {
                        txt = txt + Environment.NewLine + string.Format("Item_{0}_CodAlternativ={1}", Index, CodAlternativ);
                    }

                    return txt;
                }
            }
        }

        /// <summary>
        /// Year and month of work are passed straight to the base together with the order document
        /// type.
        /// </summary>
        public ExportComenzi(int anLucru, int lunaLucru) : base(anLucru, lunaLucru, TipDocumente.Comenzi)
        {
            
        }

        /// <summary>
        /// The 'new' modifier hides the base method, so callers holding an ExportComenzi can only
        /// add DocumentComanda. Calls through an InfoPachet reference still reach the base method.
        /// </summary>
        new public void AdaugaDocument(DocumentComanda doc)
        {

            base.AdaugaDocument(doc);
        }
    }
}
