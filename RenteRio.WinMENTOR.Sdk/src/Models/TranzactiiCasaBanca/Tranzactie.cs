/*
 * One cash or bank transaction and how its value is spread. The constructor turns both enums into
 * text and stores the given allocation array. Allocations derive from BaseDistribuireValoare:
 * Factura ties an amount to an invoice, FacturaRetur adds advance-document fields, and Avans
 * carries only an amount. Account, cost-centre and source or destination fields have public
 * setters and are filled in after construction.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.TranzactiiCasaBanca
{
    using System;

    public class Tranzactie
    {
        public enum TranzactieType
        {
            Incasare,
            Plata,
        }

        public enum ObiectTranzactieType
        {
            Client,
            Furnizor,
            DirectPeVenituri,
            DirectPeCheltuieli,
            ImprumuturiSubventii,
            DatoriiTaxe,
            Virament,
            Retur,
            Angajat
        }

        /// <summary>
        /// Returns spaced text for each kind, e.g. DirectPeVenituri gives "Direct pe venituri"; an
        /// out-of-range value gives an empty string.
        /// </summary>
        private string GetObiectTranzactie(ObiectTranzactieType obiectTranzactieType)
        {
            switch (obiectTranzactieType)
            {
                case ObiectTranzactieType.Client:
                    return "Client";
                case ObiectTranzactieType.Furnizor:
                    return "Furnizor";
                case ObiectTranzactieType.DirectPeVenituri:
                    return "Direct pe venituri";
                case ObiectTranzactieType.DirectPeCheltuieli:
                    return "Direct pe cheltuieli";
                case ObiectTranzactieType.ImprumuturiSubventii:
                    return "Imprumuturi subventii";
                case ObiectTranzactieType.DatoriiTaxe:
                    return "Datorii taxe";
                case ObiectTranzactieType.Virament:
                    return "Virament";
                case ObiectTranzactieType.Retur:
                    return "Retur";
                case ObiectTranzactieType.Angajat:
                    return "Angajat";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Holds the enum name from ToString, so it is either "Incasare" or "Plata".
        /// </summary>
        public string TipTranzactie { get; }
        public string TipDoc { get; }
        public string SerieDoc { get; }
        public string NrDoc { get; }
        public string ObiectTranzactie { get; }
        public DateTime Data { get; }
        public decimal Curs { get; }
        public string IDPartener { get; }
        /// <summary>
        /// Not set by the constructor, like the settable fields below, so it stays null unless the
        /// caller assigns it.
        /// </summary>
        public decimal? Valoare { get; set; }
        public string SimbolCont { get; set; }
        public string Gestiune { get; set; }
        public string SimbolCentruCost { get; set; }
        public string CodAnalizaNod { get; set; }
        public string ContSursa { get; set; }
        public string TipDocSursa { get; set; }
        public string NrDocSursa { get; set; }
        public string ContDestinatie { get; set; }
        public string Obs { get; }
        /// <summary>
        /// Get-only with an initializer and not touched by the constructor, so every instance
        /// reports "NU".
        /// </summary>
        public string Anulat { get; } = "NU";
        public BaseDistribuireValoare[] DistribuireValoare { get; }

        /// <summary>
        /// curs defaults to 1 and obs to an empty string. The allocation array is stored by
        /// reference, so later changes to its elements show through DistribuireValoare.
        /// </summary>
        public Tranzactie(TranzactieType tranzactieType, ObiectTranzactieType obiectTranzactieType, DateTime data, string tipDoc, string serieDoc, string nrDoc, string idPartener, BaseDistribuireValoare[] distribuireValoareValoare, decimal curs = 1, string obs = "")
        {
            TipTranzactie = tranzactieType.ToString();
            TipDoc = tipDoc;
            SerieDoc = serieDoc;
            NrDoc = nrDoc;
            IDPartener = idPartener;
            ObiectTranzactie = GetObiectTranzactie(obiectTranzactieType);
            Data = data;
            Curs = curs;
            DistribuireValoare = distribuireValoareValoare;
            Obs = obs;
        }

        /// <summary>
        /// Because the setters are protected, only the derived allocation kinds set these;
        /// Reprezinta takes the name of a Tip member.
        /// </summary>
        public abstract class BaseDistribuireValoare
        {
            public enum Tip
            {
                Factura,
                Avans
            }

            public string Reprezinta { get; protected set; }
            public decimal Valoare { get; protected set; }
        }

        /// <summary>
        /// Reprezinta is "Factura", and TermenFactura may be null.
        /// </summary>
        public class Factura : BaseDistribuireValoare
        {
            public string NumarFactura { get; }
            public string SerieFactura { get; }
            public DateTime? TermenFactura { get; }

            public Factura(string serieFactura, string numarFactura, decimal valoare, DateTime? termenFactura)
            {
                Reprezinta = Tip.Factura.ToString();
                NumarFactura = numarFactura;
                SerieFactura = serieFactura;
                Valoare = valoare;
                TermenFactura = termenFactura;
            }
        }

        /// <summary>
        /// An invoice allocation that also names an advance document by number, series and type;
        /// the base constructor sets Reprezinta to "Factura", the same as for a plain invoice.
        /// </summary>
        public class FacturaRetur : Factura
        {
            public string NrDocAvans { get; }
            public string SerieDocAvans { get; }
            public string TipDocAvans { get; }

            public FacturaRetur(string serieFactura, string numarFactura, decimal valoare, string nrDocAvans, string serieDocAvans, string tipDocAvans, DateTime? termenFactura) : base(serieFactura, numarFactura, valoare, termenFactura)
            {
                NrDocAvans = nrDocAvans;
                SerieDocAvans = numarFactura;
                TipDocAvans = serieFactura;
                SerieDocAvans = serieDocAvans;
                TipDocAvans = tipDocAvans;
                Valoare = valoare;
            }
        }

        /// <summary>
        /// Reprezinta is "Avans", and only the amount is carried, with no invoice reference.
        /// </summary>
        public class Avans : BaseDistribuireValoare
        {
            public Avans(decimal valoare)
            {
                Reprezinta = Tip.Avans.ToString();
                Valoare = valoare;
            }

        }
    }
}
