/*
 * Describes an incoming document with its header, payment due dates and lines. The header fields
 * cover document and NIR numbering, partner and supplier, currency with exchange rate, and VAT,
 * TipSAFT and transaction classification through three nested enums. Scadente holds due dates and
 * Items holds Item lines. Items starts as an empty list so lines can be added at once, while
 * Scadente stays null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.Intrari
{
    [DataContract]
    public class Document
    {
        [DataMember]
        public string SerieDoc { get; set; }
        [DataMember]
        public string NrDoc { get; set; }
        [DataMember]
        public string NrInreg { get; set; }
        [DataMember]
        public bool Operat { get; set; }
        [DataMember]
        public DateTime Data { get; set; }
        [DataMember]
        public DateTime? DataDVI { get; set; }
        [DataMember]
        public string NrDVI { get; set; }
        [DataMember]
        public string CodPartener { get; set; }
        [DataMember]
        public bool FisaVama { get; set; }
        [DataMember]
        public string SimbolCarnetNIR { get; set; }
        [DataMember]
        public string NrNIR { get; set; }
        [DataMember]
        public DateTime? DataNIR { get; set; }
        [DataMember]
        public string CodFurnizor { get; set; }
        [DataMember]
        public string Locatie { get; set; }
        [DataMember]
        public int Agent { get; set; }
        [DataMember]
        public string Observatii { get; set; }
        [DataMember]
        public string ObservatiiNIR { get; set; }
        [DataMember]
        public bool? Autofacturare { get; set; }
        [DataMember]
        public string Moneda { get; set; }
        [DataMember]
        public bool? ExclusLaPlata { get; set; }
        /// <summary>
        /// double here, while InfoFacturiFurnizoriResponse uses decimal for Curs.
        /// </summary>
        [DataMember]
        public double Curs { get; set; }   /* curs de schimb */
        [DataMember]
        public bool? FacturaSimplificata { get; set; }   /* factura simplificata*/
        [DataMember]
        public bool TVALaIncasare { get; set; }   /* factura cu exigibilitatea TVA la incasare*/
        /// <summary>
        /// TipTvaIntrariEnum numbers its members from 1, so a Document whose TipTVA is never set
        /// holds 0, which matches no named member.
        /// </summary>
        [DataMember]
        public TipTvaIntrariEnum TipTVA { get; set; }
        [DataMember]
        public List<Scadenta> Scadente { get; set; }
        [DataMember]
        public string ExtensieDocument { get; set; }

        /// <summary>
        /// TipSaftEnum has no explicit values, so a TipSAFT that is never set is Initiala (0).
        /// </summary>
        [DataMember]
        public TipSaftEnum TipSAFT { get; set; }

        /// <summary>
        /// The initializer gives TranzactieInterna (1) to objects made with new; without it the
        /// value would be 0, which has no name in this enum.
        /// </summary>
        [DataMember]
        public TipTranzactieIntrariEnum TipTranzactie { get; set; } = TipTranzactieIntrariEnum.TranzactieInterna;

        /// <summary>
        /// Ready to use, unlike Scadente, which is null until assigned.
        /// </summary>
        [DataMember]
        public List<Item> Items { get; set; } = new List<Item>();

        public enum TipSaftEnum
        {
            /// <summary>
            /// Values follow declaration order: Initiala 0, Storno 1, Corectie 2, Autofactura 3.
            /// Reordering the members changes each one's numeric value.
            /// </summary>
            Initiala,
            Storno,
            Corectie,
            Autofactura
        }

        public enum TipTranzactieIntrariEnum
        {
            /// <summary>
            /// The values are explicit, so reordering the members keeps each number unchanged.
            /// </summary>
            TranzactieInterna = 1,
            AchizitieIntracomunitara = 2,
            ImportServicii = 3,
            FacturaDeTransportTaxabilaPeDVI = 4
        }

        public enum TipTvaIntrariEnum
        {
            TaxareNormala = 1,
            TaxareInversa = 2,
            TranzactieTriunghiulara = 3,
            TaxareNormalaProrata = 4,
            RegimSpecial_art_1521_1522 = 5,
            RegimSpecialSeScutireArt311CF = 6,
            RegimSpecialDeScutireArt312CF = 7,
            AchizitiiUeDeBunuriCuInstalare_montaj = 8
        }
    }
}
