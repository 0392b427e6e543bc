/*
 * Shapes the reply to the supplier invoice query. InfoFacturi holds one Infofacturi per invoice
 * with its header, balance, Intrastat conditions, payment terms and lines. Each line in turn lists
 * its NIR entries and an order reference. Because the nested classes are used as types inside this
 * class, Item here means the nested line type, not Intrari.Item.
 */
using System;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.Sdk.Common;

namespace RenteRio.WinMENTOR.Sdk.Models.Intrari.Receptii
{
    [DataContract]
    public class InfoFacturiFurnizoriResponse : Response
    {
        [DataContract]
        public class Infofacturi
        {
            [DataMember]
            public TipDocumentIntrariEnum TipDocument { get; set; }
            /// <summary>
            /// long here, wider than the int numbers in the add responses.
            /// </summary>
            [DataMember]
            public long Numar { get; set; }
            [DataMember]
            public string Serie { get; set; }
            [DataMember]
            public DateTime Data { get; set; }
            [DataMember]
            public int StadiuWMS { get; set; }
            [DataMember]
            public string Furnizor { get; set; }
            [DataMember]
            public string SediuLivrare { get; set; }
            [DataMember]
            public string Telefon { get; set; }
            [DataMember]
            public DateTime? DataRefScad { get; set; }
            [DataMember]
            public string Email { get; set; }

            [DataMember]
            public string IDFurnizor { get; set; }
            /// <summary>
            /// Money values here are decimal, while Intrari Document and Scadenta use double for
            /// Curs and Valoare.
            /// </summary>
            [DataMember]
            public decimal Valoare { get; set; }
            [DataMember]
            public string Moneda { get; set; }
            [DataMember]
            public decimal Curs { get; set; }
            /// <summary>
            /// Header balance; each TermenePlata entry carries its own nullable Sold.
            /// </summary>
            [DataMember]
            public decimal Sold { get; set; }
            [DataMember]
            public DateTime? UltimaPlata { get; set; }
            [DataMember]
            public string Observatii { get; set; }
            [DataMember]
            public DaNu Operat { get; set; }
            [DataMember]
            public DaNu Anulat { get; set; }
            [DataMember]
            public DaNu ExclusLaPlata { get; set; }
            /// <summary>
            /// The property and the nested type share the name ConditiiIntrastat; in a type
            /// position inside this class the name resolves to the nested class.
            /// </summary>
            [DataMember]
            public ConditiiIntrastat ConditiiIntrastat { get; set; }
            /// <summary>
            /// Arrays, not lists, so their size is fixed once they are filled.
            /// </summary>
            [DataMember]
            public TermenePlata[] TermenePlata { get; set; }
            [DataMember]
            public Item[] Items { get; set; }

        }

        [DataContract]
        public class ConditiiIntrastat
        {
            /// <summary>
            /// All three Intrastat codes are nullable, so each can be absent on its own.
            /// </summary>
            [DataMember]
            public SimbolNaturaTranzEnum? SimbolNaturaTranz { get; set; }
            [DataMember]
            public SimbolTipLivrareEnum? SimbolTipLivrare { get; set; }
            [DataMember]
            public SimbolModTransportEnum? SimbolModTransport { get; set; }

        }

        [DataContract]
        public class TermenePlata
        {
            [DataMember]
            public DateTime Termen { get; set; }
            [DataMember]
            public decimal Suma { get; set; }
            [DataMember]
            public string ModPlata { get; set; }
            /// <summary>
            /// Nullable, unlike Suma, so a term may report no balance.
            /// </summary>
            [DataMember]
            public decimal? Sold { get; set; }
        }

        [DataContract]
        public class Item
        {
            [DataMember]
            public int CodLinieDocument { get; set; }
            [DataMember]
            public int IndexLocal { get; set; }
            /// <summary>
            /// Codul articolului
            /// </summary>
            [DataMember]
            public string ID { get; set; }
            [DataMember]
            public string CodIntern { get; set; }
            [DataMember]
            public string Denumire { get; set; }
            [DataMember]
            public string UM { get; set; }
            [DataMember]
            public decimal Cant { get; set; }
            [DataMember]
            public decimal Pret { get; set; }
            [DataMember]
            public decimal Masa { get; set; }
            [DataMember]
            public decimal AdDim { get; set; }
            [DataMember]
            public string Observatii { get; set; }
            [DataMember]
            public string CodCNAS { get; set; }
            [DataMember]
            public DaNu Impozabil { get; set; }
            /// <summary>
            /// NIR is both the property name and its element type; each entry gives a store, an
            /// account and its own quantity.
            /// </summary>
            [DataMember]
            public NIR[] NIR { get; set; }
            /// <summary>
            /// A single order reference for the line; it may be null.
            /// </summary>
            [DataMember]
            public Comanda Comanda { get; set; }
        }

        [DataContract]
        public class Comanda
        {
            /// <summary>
            /// The order number is a string here, while the invoice Numar is a long.
            /// </summary>
            [DataMember]
            public string Numar { get; set; }
            [DataMember]
            public DateTime? Data { get; set; }
        }

        [DataContract]
        public class NIR
        {
            [DataMember]
            public string SimbolGestiune { get; set; }
            [DataMember]
            public string Cont { get; set; }
            [DataMember]
            public decimal Cant { get; set; }
        }

        /// <summary>
        /// The outer class's own serialized member, added to whatever Response carries.
        /// </summary>
        [DataMember]
        public Infofacturi[] InfoFacturi { get; set; }
    }
}
