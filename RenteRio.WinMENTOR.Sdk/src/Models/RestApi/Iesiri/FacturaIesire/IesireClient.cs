/*
 * One client output document for import: header, payment and delivery data, item lines and
 * optional due-date instalments. Items starts as an empty list, while Scadente stays null until
 * assigned. Nullable fields leave a value unset.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.RestApi.Iesiri.FacturaIesire
{
    using System;
    using System.Collections.Generic;

    public class IesireClient
    {
        /// <summary>
        /// Numbering runs from 1 to RegimSpecialOSS = 10, and 0 has no member; TipTVA is nullable,
        /// so null rather than 0 marks it as unset.
        /// </summary>
        public enum TipTvaIesiri
        {
            TaxareNormala = 1,
            TaxareInversa,
            TranzactieTriunghiulara,
            LoculLivrariiPrestariiInAfaraRomaniei,
            IntracomScutitCuDreptDeDed_lit_a_d,
            IntracomScutitCuDreptDeDed_lit_b_c,
            RegimSpecialDeScutireArt311CF,
            RegimSpecialDeScutireArt312CF,
            BunuriSiServiciiArt2781,
            RegimSpecialOSS
        }

        /// <summary>
        /// Nedefint is 0, so EmisaDe, which is not nullable, reads Nedefint until it is set.
        /// </summary>
        public enum EmisaDeEnum
        {
            Nedefint, Beneficiar, Terti
        };

        /// <summary>
        /// Runs from Numerar = 1 to BoAvalizat = 8; ModPlata here is nullable, whereas
        /// IesireClientScadenta.ModPlata is not.
        /// </summary>
        public enum ModPlataEnum
        {
            Numerar = 1, OrdinPlata, Cec, BiletDeOrdin, Compensare, Majorari, CecBoGirat, BoAvalizat
        };

        public string SerieCarnet { get; set; }

        public long NrDoc { get; set; }

        public string NrInreg { get; set; }

        public bool Operat { get; set; }

        public DateTime Data { get; set; }

        public bool Anulat { get; set; }

        public bool Listat { get; set; }

        public int? Agent { get; set; }

        public TipTvaIesiri? TipTVA { get; set; }

        public int? CodTVAServ { get; set; }

        public bool FacturaSimplificata { get; set; }

        public string Moneda { get; set; }

        public double? Curs { get; set; }

        public int? TipSAF { get; set; }

        public string SimbolCarnetLivr { get; set; }

        public string NrLivr { get; set; }

        public DateTime? DataLivr { get; set; }

        public string CodClient { get; set; }

        public string Observatii { get; set; }

        public bool PretAmanunt { get; set; }

        public bool Custodie { get; set; }

        public string UserName { get; set; }

        public int? CodDelegat { get; set; }

        public string DelegatPropriu { get; set; }

        public string NrTransp { get; set; }

        public EmisaDeEnum EmisaDe { get; set; }

        public int? CodComisionar { get; set; }

        public DateTime? Scadenta { get; set; }

        public ModPlataEnum? ModPlata { get; set; }

        public bool InfoCM { get; set; }

        public int? IDImport { get; set; }

        public int? CodContract { get; set; }

        public string EXTENSIEDOCUMENT { get; set; }

        /// <summary>
        /// Created empty with each instance, so Items.Add needs no null check; Scadente has no
        /// initializer and stays null.
        /// </summary>
        public List<IesireClientItem> Items { get; set; } = new List<IesireClientItem>();

        public IesireClientScadenta[] Scadente { get; set; }

        #region hardcoded

        /// <summary>
        /// Every new instance starts with Operatie "A", TipTranzactie 1 and Locatie "Sediu social"
        /// unless the caller overwrites them.
        /// </summary>
        public string Operatie { get; set; } = "A";

        public int TipTranzactie { get; set; } = 1;

        public string Locatie { get; set; } = "Sediu social";

        #endregion
    }
}
