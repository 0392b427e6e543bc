/*
 * Bundles an article with its stock totals and locations and formats them for display. DescLocatii
 * lists location names one per line. DescCategoriePreturi and DescPreturi walk the same price list
 * in the same order, one printing category names and the other prices. Shown side by side, their
 * lines therefore match up, with the default price bold at size 17 and the rest at 15.
 */
using RenteRio.Network.Json;
using RenteRio.WinMENTOR.Sdk.Entities.Luna;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole
{
    public class WMInfoArticol
    {
        /// <summary>
        /// Reads through Articol, so this throws if Articol is unset, as do both price properties.
        /// </summary>
        public int CodArticol { get => Articol.ID; }
        public WMArticol Articol { get; set; }
        public WMStocTot Stoc { get; set; }
        public List<WMLocatieArticol> Locatii { get; set; }

        public string DescLocatii
        {
            get
            {
                string separator = "\n";
                // A null Locatii gives an empty string instead of failing. Locations with equal
                // IndexTraseu keep their list order because OrderBy is stable.
                return string.Join(separator, Locatii?.OrderBy(x => x.IndexTraseu).Select(x => x.Denumire) ?? Enumerable.Empty<string>());
            }
        }

        public FormattedString DescCategoriePreturi
        {
            get
            {
                FormattedString formattedString = new FormattedString();

                if (Articol.Preturi != null)
                {
                    // The later OrderByDescending becomes the primary key: default prices come
                    // first, and within each group names stay alphabetical because ordering is
                    // stable. Categories B (default), A and C come out as B, A, C.
                    foreach (var pret in Articol.Preturi.OrderBy(x => x.DenumireCategoriePret).OrderByDescending(x => x.Implicit))
                    {
                        // A separate newline span goes before every entry but the first, so no
                        // trailing blank line is left.
                        if (formattedString.Spans.Count > 0)
                        {
                            formattedString.Spans.Add(new Span { Text = "\n" });
                        }
                        formattedString.Spans.Add(
                            new Span
                            {
                                FontAttributes = pret.Implicit ? FontAttributes.Bold : FontAttributes.None,
                                FontSize = pret.Implicit ? 17 : 15,
                                Text = pret.DenumireCategoriePret
                            });
                    }
                }
                else
                {
                    // Shown only when Preturi is null. An empty list gives an empty
                    // FormattedString with no placeholder.
                    formattedString.Spans.Add(new Span { Text = $"*** Pret nedefinit ***" });
                }

                return formattedString;
            }
        }

        public FormattedString DescPreturi
        {
            get
            {
                FormattedString formattedString = new FormattedString();

                if (Articol.Preturi != null)
                {
                    foreach (var pret in Articol.Preturi.OrderBy(x => x.DenumireCategoriePret).OrderByDescending(x => x.Implicit))
                    {
                        if (formattedString.Spans.Count > 0)
                        {
                            formattedString.Spans.Add(new Span { Text = "\n" });
                        }
                        // Two decimals with the current culture's separator, so 12.5 shows as
                        // 12.50 Lei.
                        formattedString.Spans.Add(
                            new Span
                            {
                                FontAttributes = pret.Implicit ? FontAttributes.Bold : FontAttributes.None,
                                FontSize = pret.Implicit ? 17 : 15,
                                Text = $"{pret.PretVanzare.ToString("0.00")} Lei"
                            });
                    }
                }
                else
                {
                    formattedString.Spans.Add(new Span { Text = $"*** Pret nedefinit ***" });
                }

                return formattedString;
            }
        }
    }
}
