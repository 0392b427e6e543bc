/*
 * Builds the receipts export package. An ExportIncasari holds DocumentIncasare entries, and each
 * entry is a cash desk or bank account header with its own list of nested Incasare receipt lines.
 * Callers create the package, add documents, add receipts to each document, then call the
 * inherited Exporta, which writes the package header and each document's ToString text. A
 * document's text is its key=value header followed by one [DocumentN-IncasareM] section per
 * receipt, where N is the document's Index and M is the receipt's 1-based position. Enum fields
 * are printed through private lookup methods, and decimals are written with a dot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenteRio.WinMENTOR.Sdk.Export.API.Classes;

namespace RenteRio.WinMENTOR.Sdk.Export.API
{
    public class ExportIncasari : InfoPachet
    {
        /// <summary>
        /// Passes the Incasari kind, so the package header carries only the TotalDocumente count
        /// and no TipDocument line.
        /// </summary>
        public ExportIncasari(Int32 anLucru, Int32 lunaLucru) : base(anLucru, lunaLucru, TipDocumente.Incasari)
        {
        }

        /// <summary>
        /// Stores the document by reference, so receipts added to it after this call still appear
        /// in the exported text.
        /// </summary>
        public void AdaugaDocument(DocumentIncasare doc)
        {
            base.AdaugaDocument(doc);
        }

        public class DocumentIncasare
        {
            /// <summary>
            /// Becomes N in the [DocumentN] and [DocumentN-IncasareM] section names; nothing checks
            /// that it is unique.
            /// </summary>
            public readonly Int32 Index;
            /// <summary>
            /// Printed as CASA, BANCA or AVANS DECONTARE. Only the full constructor can set
            /// AvansDecontare, because the other two constructors fix the source.
            /// </summary>
            public readonly SursaDocument Sursa;
            public readonly String NumeBanca;
            public readonly String SimbolBanca;
            public readonly String NumeCont;
            public readonly String NrCont;
            public readonly String LocalitateCont;
            public readonly String FilialaCont;
            public readonly String MonedaBanca;
            /// <summary>
            /// Nullable and private. The cash desk constructor sets it to null, which is printed as
            /// an empty TipTranzactie value.
            /// </summary>
            private TipTranzactieBanca? TipTranzactie;
            public readonly String MarcaAgent;
            public readonly int ZiuaIncasarii;
            public readonly String Moneda;
            public readonly String ContPersonal;

            public enum TipTranzactieBanca { Curs = 0, Curenta = 1 };

            public enum SursaDocument { Casa, Banca, AvansDecontare }
            /// <summary>
            /// Any value outside the three members maps to an empty string.
            /// </summary>
            private string GetDescriereSursaDocument(SursaDocument sd)
            {
                switch (sd)
                {
                    case SursaDocument.Casa: return "CASA";
                    case SursaDocument.Banca: return "BANCA";
                    case SursaDocument.AvansDecontare: return "AVANS DECONTARE";
                    default: return string.Empty;
                }
            }
            /// <summary>
            /// Null, or any value outside the two members, gives an empty string; for example, a
            /// cash desk document prints TipTranzactie= with nothing after it.
            /// </summary>
            private string GetDescriereTipTranzactieBanca(TipTranzactieBanca? tb)
            {
                if(tb != null)
                    switch (tb)
                    {
                        case TipTranzactieBanca.Curs: return "CURS";
                        case TipTranzactieBanca.Curenta: return "CURENTA";
                    }
                return string.Empty;
            }

            public readonly List<Incasare> ListaIncasari;
            /// <summary>
            /// Counted on each read, so it follows receipts added after construction.
            /// </summary>
            public Int32 TotalIncasari { get { return ListaIncasari.Count(); } }

            /// <summary>
            /// Sets every field from its arguments, including the source. A null list is replaced
            /// with a new empty one, while a given list is kept by reference, so later changes the
            /// caller makes to it show up in the export.
            /// </summary>
            public DocumentIncasare(Int32 index, SursaDocument sursa, String numeBanca, String simbolBanca, String numeCont, String nrCont,
                                    String localitateCont, String filialaCont, String monedaBanca, TipTranzactieBanca tipTranzactie,
                                    String marcaAgent, int ziuaIncasarii, String moneda, String contPersonal, List<Incasare> listaIncasari = null)
            {
                this.Index = index;
                this.Sursa = sursa;
                this.NumeBanca = numeBanca;
                this.SimbolBanca = simbolBanca;
                this.NumeCont = numeCont;
                this.NrCont = nrCont;
                this.LocalitateCont = localitateCont;
                this.FilialaCont = filialaCont;
                this.MonedaBanca = monedaBanca;
                this.TipTranzactie = tipTranzactie;
                this.MarcaAgent = marcaAgent;
                this.ZiuaIncasarii = ziuaIncasarii;
                this.Moneda = moneda;
                this.ContPersonal = contPersonal;
                if (listaIncasari == null)
                    this.ListaIncasari = new List<Incasare>();
                else this.ListaIncasari = listaIncasari;
            }

            /// <summary>
            /// Cash desk form: the source is fixed to Casa, the desk name is stored in NumeCont,
            /// its currency goes into MonedaBanca, and the transaction type is null. Moneda and
            /// every other text field stay empty.
            /// </summary>
            public DocumentIncasare(Int32 index, String numeCasa, String moneda, int ziuaIncasarii, List<Incasare> listaIncasari = null)
            {
                this.Index = index;
                this.Sursa = SursaDocument.Casa;
                this.NumeBanca = string.Empty;
                this.SimbolBanca = string.Empty;
                this.NumeCont = numeCasa;
                this.NrCont = string.Empty;
                this.LocalitateCont = string.Empty;
                this.FilialaCont = string.Empty;
                this.MonedaBanca = moneda;
                this.TipTranzactie = null;
                this.ZiuaIncasarii = ziuaIncasarii;
                this.Moneda = string.Empty;
                this.MarcaAgent = string.Empty;
                this.ContPersonal = string.Empty;
                if (listaIncasari == null)
                    this.ListaIncasari = new List<Incasare>();
                else this.ListaIncasari = listaIncasari;
            }

            /// <summary>
            /// Bank form: the source is fixed to Banca and the bank and account fields come from
            /// the arguments. MarcaAgent, Moneda and ContPersonal are left empty.
            /// </summary>
            public DocumentIncasare(Int32 index, String numeBanca, String simbolBanca, String numeCont, String nrCont,
                                   String localitateCont, String filialaCont, String monedaBanca, TipTranzactieBanca tipTranzactie,
                                   int ziuaIncasarii, List<Incasare> listaIncasari = null)
            {
                this.Index = index;
                this.Sursa = SursaDocument.Banca;
                this.NumeBanca = numeBanca;
                this.SimbolBanca = simbolBanca;
                this.NumeCont = numeCont;
                this.NrCont = nrCont;
                this.LocalitateCont = localitateCont;
                this.FilialaCont = filialaCont;
                this.MonedaBanca = monedaBanca;
                this.TipTranzactie = tipTranzactie;
                this.MarcaAgent = string.Empty;
                this.ZiuaIncasarii = ziuaIncasarii;
                this.Moneda = string.Empty;
                this.ContPersonal = string.Empty;
                if (listaIncasari == null)
                    this.ListaIncasari = new List<Incasare>();
                else this.ListaIncasari = listaIncasari;
            }

            public void AdaugaIncasare(Incasare incasare)
            {
                // Appends without checks; a null entry makes ToString throw when it reaches
                // inc.ToString().
                ListaIncasari.Add(incasare);
            }

            /// <summary>
            /// Builds a full receipt. serieCarnet is stored as SerieFactura, and tvaIncasat, an int
            /// here, widens to double.
            /// </summary>
            public void AdaugaIncasare(int nrChitanta, Incasare.TipIncasare reprezinta, int nrFactura, bool facturaAbonament, Incasare.TipDocument tipFactura,
                                      String serieCarnet, double cursIncasare, double comision, String client, string codClient, 
                                      string marcaAgent, String localitateClient, double valIncasataFaraTVA, int tvaIncasat, String Cont)
            {
                ListaIncasari.Add(new Incasare(nrChitanta, reprezinta, nrFactura, tipFactura, serieCarnet, facturaAbonament, cursIncasare, comision,
                                                       client, codClient, marcaAgent, localitateClient, valIncasataFaraTVA, tvaIncasat, Cont));
            }

            /// <summary>
            /// Short form that passes serieCarnet as the series. The nested constructor supplies
            /// the fixed defaults for the remaining fields.
            /// </summary>
            public void AdaugaIncasare(int nrChitanta, int nrFactura, String serieCarnet, bool facturaAbonament, String client, string codClient,
                                       string marcaAgent, String localitateClient, double valIncasataFaraTVA, int tvaIncasat)
            {
                ListaIncasari.Add(new Incasare(nrChitanta, nrFactura, serieCarnet, facturaAbonament, client, codClient,
                                    marcaAgent, localitateClient, valIncasataFaraTVA, tvaIncasat));
            }

            /// <summary>
            /// Header keys are written in a fixed order, with no line break after ContPersonal. A
            /// document with Index 2 begins with [Document2], and its first receipt section is
            /// [Document2-Incasare1].
            /// </summary>
            public override String ToString()
            {
                String strIncasare = String.Format("[Document{0}]{1}", Index, Environment.NewLine);
                strIncasare += String.Format("Sursa={0}{1}", GetDescriereSursaDocument(Sursa), Environment.NewLine);
                strIncasare += String.Format("NumeBanca={0}{1}", NumeBanca, Environment.NewLine);
                strIncasare += String.Format("SimbolBanca={0}{1}", SimbolBanca, Environment.NewLine);
                strIncasare += String.Format("NumeCont={0}{1}", NumeCont, Environment.NewLine);
                strIncasare += String.Format("NrCont={0}{1}", NrCont, Environment.NewLine);
                strIncasare += String.Format("LocalitateCont={0}{1}", LocalitateCont, Environment.NewLine);
                strIncasare += String.Format("FilialaCont={0}{1}", FilialaCont, Environment.NewLine);
                strIncasare += String.Format("MonedaBanca={0}{1}", MonedaBanca, Environment.NewLine);
                strIncasare += String.Format("TipTranzactie={0}{1}", GetDescriereTipTranzactieBanca(TipTranzactie), Environment.NewLine);
                strIncasare += String.Format("MarcaAgent={0}{1}", MarcaAgent, Environment.NewLine);
                strIncasare += String.Format("ZiuaIncasarii={0}{1}", ZiuaIncasarii, Environment.NewLine);
                strIncasare += String.Format("TotalIncasari={0}{1}", TotalIncasari, Environment.NewLine);
                strIncasare += String.Format("Moneda={0}{1}", Moneda, Environment.NewLine);
                strIncasare += String.Format("ContPersonal={0}", ContPersonal);
                // Runs once per receipt in list order; with an empty list, the text ends at the
                // ContPersonal line.
                foreach (Incasare inc in ListaIncasari)
                {
                    strIncasare += Environment.NewLine + Environment.NewLine;
                    // IndexOf uses reference equality here and returns the first match. If one
                    // Incasare object is added twice, for example in the list a, b, a, the
                    // sections are numbered Incasare1, Incasare2, Incasare1.
                    strIncasare += String.Format("[Document{0}-Incasare{1}]{2}", Index, ListaIncasari.IndexOf(inc) + 1, Environment.NewLine);
                    strIncasare += inc.ToString();
                }
                return strIncasare;
            }

            /// <summary>
            /// One receipt line: invoice reference, client, agent, amounts and account. Every field
            /// is readonly, so a receipt cannot change once it is built.
            /// </summary>
            public class Incasare
            {
                public readonly int NrChitanta;
                public readonly TipIncasare Reprezinta;
                public readonly int NrFactura;
                public readonly String SerieFactura;
                public readonly bool FacturaAbonament;
                public readonly TipDocument TipFactura;
                public readonly double CursIncasare;
                public readonly double Comision;
                public readonly String Client;
                public readonly string CodClient;
                public readonly String MarcaAgent;
                public readonly String LocalitateClient;
                public readonly double ValIncasataFaraTVA;
                public readonly double TVAIncasat;
                public readonly String Cont;
                /// <summary>
                /// The same value, CD, for every receipt; no constructor changes it.
                /// </summary>
                public readonly String DocIncasare = "CD";
                public enum TipDocument {FacturaInterna, FacturaExterna, NotaContabila}
                public enum TipIncasare {IncasareFactura, IncasarePenalitati, AlimentareCredit, DiminuareCredit, PersonalAngajat}
                /// <summary>
                /// Any value outside the five members gives an empty string.
                /// </summary>
                private string GetDescriereTipIncasare(TipIncasare TI)
                {
                    switch (TI)
                    {
                        case TipIncasare.AlimentareCredit: return "ALIMENTARE CREDIT";
                        case TipIncasare.DiminuareCredit: return "DIMINUARE CREDIT";
                        case TipIncasare.IncasareFactura: return "INCASARE FACTURA";
                        case TipIncasare.IncasarePenalitati: return "INCASARE PENALITATI";
                        case TipIncasare.PersonalAngajat: return "PERSONAL ANGAJAT";
                        default: return string.Empty;
                    }
                }
                /// <summary>
                /// Maps to INTERNA, EXTERNA or NC; any other value gives an empty string.
                /// </summary>
                private string GetDescriereTipDocument(TipDocument Td)
                {
                    switch (Td)
                    {
                        case TipDocument.FacturaInterna: return "INTERNA";
                        case TipDocument.FacturaExterna: return "EXTERNA";
                        case TipDocument.NotaContabila: return "NC";
                        default: return string.Empty;
                    }
                }

                /// <summary>
                /// The parameter order differs from the field order, because tipFactura comes
                /// before serieFactura. The client code parameter shares the field's name, so the
                /// field is reached through this.
                /// </summary>
                public Incasare(Int32 nrChitanta, TipIncasare reprezinta, Int32 nrFactura, TipDocument tipFactura, String serieFactura, 
                                bool facturaAbonament, double cursIncasare, double comision, String client, string CodClient, 
                                string marcaAgent, String localitateClient,  double valIncasataFaraTVA, double tvaIncasat, String cont)
                {
                    NrChitanta = nrChitanta;
                    Reprezinta = reprezinta;
                    NrFactura = nrFactura;
                    SerieFactura = serieFactura;
                    TipFactura = tipFactura;
                    CursIncasare = cursIncasare;
                    Comision = comision;
                    Client = client;
                    this.CodClient = CodClient;
                    MarcaAgent = marcaAgent;
                    LocalitateClient = localitateClient;
                    ValIncasataFaraTVA = valIncasataFaraTVA;
                    TVAIncasat = tvaIncasat;
                    Cont = cont;
                    FacturaAbonament = facturaAbonament;
                }

                /// <summary>
                /// Fixes the receipt as an internal invoice payment (IncasareFactura,
                /// FacturaInterna) with zero rate, zero commission and an empty account.
                /// </summary>
                public Incasare(int nrChitanta, int nrFactura, string serieFactura, bool facturaAbonament, string client, string codClient, string marcaAgent, string localitateClient, double valIncasataFaraTVA, double tvaIncasat)
                {
                    NrChitanta = nrChitanta;
                    Reprezinta = TipIncasare.IncasareFactura;
                    NrFactura = nrFactura;
                    SerieFactura = serieFactura;
                    TipFactura = TipDocument.FacturaInterna;
                    // A zero rate prints as CursIncasare=0.
                    CursIncasare = 0;
                    Comision = 0;
                    Client = client;
                    CodClient = codClient;
                    MarcaAgent = marcaAgent;
                    LocalitateClient = localitateClient;
                    ValIncasataFaraTVA = valIncasataFaraTVA;
                    TVAIncasat = tvaIncasat;
                    Cont = string.Empty;
                    FacturaAbonament = facturaAbonament;
                }

                /// <summary>
                /// Each double is formatted with the current culture, then any comma is replaced by
                /// a dot, so 19,5 under a comma culture prints as 19.5; the default format adds no
                /// thousands grouping. FacturaAbonament prints D for true and N for false. The
                /// final Cont line has no line ending, and the caller adds the separators.
                /// </summary>
                public override String ToString()
                {
                    string inc = string.Concat(string.Format("DocIncasare={0}{1}", DocIncasare, Environment.NewLine),
                                                string.Format("NrDocument={0}{1}", NrChitanta, Environment.NewLine),
                                                string.Format("Reprezinta={0}{1}", GetDescriereTipIncasare(Reprezinta), Environment.NewLine),
                                                string.Format("NrFactura={0}{1}", NrFactura, Environment.NewLine),
                                                string.Format("SerieCarnet={0}{1}", SerieFactura, Environment.NewLine),
                                                string.Format("FacturaAbonament={0}{1}", FacturaAbonament ? "D" : "N", Environment.NewLine),
                                                string.Format("TipFactura={0}{1}", GetDescriereTipDocument(TipFactura), Environment.NewLine),
                                                string.Format("CursIncasare={0}{1}", CursIncasare.ToString().Replace(",", "."), Environment.NewLine),
                                                string.Format("Comision={0}{1}", Comision.ToString().Replace(",", "."), Environment.NewLine),
                                                string.Format("Client={0}{1}", Client, Environment.NewLine),
                                                string.Format("CodClient={0}{1}", CodClient, Environment.NewLine),
                                                string.Format("MarcaAgent={0}{1}", MarcaAgent, Environment.NewLine),
                                                string.Format("LocalitateClient={0}{1}", LocalitateClient, Environment.NewLine),
                                                string.Format("ValIncasata={0}{1}", ValIncasataFaraTVA.ToString().Replace(",", "."), Environment.NewLine),
                                                string.Format("TVAIncasat={0}{1}", TVAIncasat.ToString().Replace(",", "."), Environment.NewLine),
                                                string.Format("Cont={0}", Cont));
                    return inc;
                }
            }
        }
    }
}
