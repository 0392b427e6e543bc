/*
 * Models outgoing invoices with their item lines and renders each as INI-style text for an export
 * packet. Required header values are fixed in the constructor, while optional ones are settable
 * properties. Optional keys are written only when they have a value, so unset options leave no key
 * at all. ExportFacturaIesire registers with the InfoPachet base under TipDocumente.FacturiIesire
 * and forwards typed documents to it.
 */
using RenteRio.WinMENTOR.Sdk.Export.API.Classes;
using System;
using System.Collections.Generic;

namespace RenteRio.WinMENTOR.Sdk.Export.API
{
    public class ExportFacturaIesire : InfoPachet
    {
        public class DocumentFacturaIesire {
            public int Index { get; }
            public string SerieCarnet { get; }
            public int NrDoc { get; }
            public DateTime Data { get; }
            public string CodClient { get; }
            /// <summary>
            /// Each settable nullable or string property is optional. A null value, or a blank
            /// string, omits its key from ToString output.
            /// </summary>
            public int? MarcaAgent { get; set; }
            public string Localitate { get; set; }
            public string Locatie { get; set; }
            public bool? TvaIncasare { get; set; }
            public bool? TaxareInversa { get; set; }
            public decimal? Majorari { get; set; }
            public string Observatii { get; set; }
            public int? TipTVA { get; set; }
            public DateTime? Scadenta { get; }
            public bool Operat { get; }
            public int TotalArticole => Items.Count;
            /// <summary>
            /// Starts empty and cannot be replaced, but callers add FacturaIesireItem lines to it
            /// directly; TotalArticole reads its count at render time.
            /// </summary>
            public List<FacturaIesireItem> Items { get; } = new List<FacturaIesireItem>();

            public DocumentFacturaIesire(int index, DateTime data, string serieCarnet, int nrDoc, string codClient, bool operat)
            {
                this.Index = index;
                this.SerieCarnet = serieCarnet;
                this.NrDoc = nrDoc;
                this.Data = data;
                this.CodClient = codClient;
                this.Operat = operat;
            }

            /// <summary>
            /// Always writes NrDoc, SerieCarnet, Data and CodClient, then only the optional keys
            /// that are set. TotalArticole and Operat close the header before the blank line and
            /// the [Items_N] section.
            /// </summary>
            public override string ToString()
            {
                string txt = string.Format("[Factura_{0}]{1}", Index, Environment.NewLine);
                txt += string.Format("NrDoc={0}{1}", NrDoc, Environment.NewLine);
                txt += string.Format("SerieCarnet={0}{1}", SerieCarnet, Environment.NewLine);
                txt += string.Format("Data={0}{1}", Data.ToString("dd.MM.yyyy"), Environment.NewLine);
                txt += string.Format("CodClient={0}{1}", CodClient, Environment.NewLine);
                if (MarcaAgent.HasValue) {
                    txt += string.Format("MarcaAgent={0}{1}", MarcaAgent, Environment.NewLine);
                }

                if (!string.IsNullOrWhiteSpace(Locatie)) {
                    txt += string.Format("Locatie={0}{1}", Locatie, Environment.NewLine);
                }

                if (!string.IsNullOrWhiteSpace(Localitate)) {
                    txt += string.Format("Localitate={0}{1}", Localitate, Environment.NewLine);
                }

                if (TvaIncasare.HasValue) {
                    // Flags are written as uppercase D or N.
                    txt += string.Format("TvaIncasare={0}{1}", (TvaIncasare.Value ?"D":"N"), Environment.NewLine);
                }

                if (TaxareInversa.HasValue) {
                    txt += string.Format("TaxareInversa={0}{1}", (TaxareInversa.Value ?"D":"N"), Environment.NewLine);
                }

                if (Majorari.HasValue) {
                    // The default decimal text has any ',' turned into '.', so 12,50 under a comma
                    // culture is written as 12.50.
                    txt += string.Format("Majorari={0}{1}", (Majorari.Value.ToString().Replace(",",".")), Environment.NewLine);
                }

                if (TipTVA.HasValue) {
                    txt += string.Format("TipTVA={0}{1}", TipTVA.Value, Environment.NewLine);
                }

                if (Scadenta.HasValue) {
                    txt += string.Format("Scadenta={0}{1}", Scadenta.Value.ToString("dd.MM.yyyy"), Environment.NewLine);
                }

                if (!string.IsNullOrWhiteSpace(Observatii)) {
                    txt += string.Format("Observatii={0}{1}", Observatii, Environment.NewLine);
                }

                txt += string.Format("TotalArticole={0}{1}", this.TotalArticole, Environment.NewLine);
                // Operat is always written, as lowercase d or n.
                txt += string.Format("Operat={0}{1}", Operat ? "d" : "n", Environment.NewLine);
                txt += Environment.NewLine;

                // Same Index as the [Factura_N] header, so both sections pair up.
                txt += string.Format("[Items_{0}]{1}", this.Index, Environment.NewLine);
                Items.ForEach(linie =>
                {
                    txt += linie.ToString();
                    txt += Environment.NewLine;
                });

                return txt;
            }
        }

        public ExportFacturaIesire(int anLucru, int lunaLucru) : base(anLucru, lunaLucru, TipDocumente.FacturiIesire)
        {

        }

        /// <summary>
        /// Hides the base method so callers holding this type can only add DocumentFacturaIesire.
        /// </summary>
        new public void AdaugaDocument(DocumentFacturaIesire doc)
        {
            base.AdaugaDocument(doc);
        }
    }
}
