/*
 * Response shape for client invoice queries. InfoFacturi holds Factura objects; each has its lines
 * in Items, and each line has its deliveries in Livrari. Payment terms, an eFactura record, a
 * contact person and AWB entries hang off each Factura. All types are plain classes with no
 * serialization attributes, so serializers that work on public properties see every member.
 * Reference-typed members can be null, and nullable value types mark values that may be absent.
 */
using System;
using System.Collections.Generic;

namespace RenteRio.WinMENTOR.Sdk.Models.Iesiri
{
    public class InfoFacturiClientiResponse : Response
    {
        /// <summary>
        /// An array, while the collections inside Factura are Lists; code that walks the result
        /// must handle both.
        /// </summary>
        public Factura[] InfoFacturi { get; set; }

        #region ########## Contracts ##########
        /// <summary>
        /// One invoice line; CodLinie is required, while its links to an order line, contract line
        /// and contract are nullable longs.
        /// </summary>
        public class Item
        {
            public int IndexLocal { get; set; }
            public string ID { get; set; }
            public string CodIntern { get; set; }
            public string CodExtern { get; set; }
            public string Denumire { get; set; }
            public string UM { get; set; }
            public decimal Cant { get; set; }
            public decimal Pret { get; set; }

            public decimal? Masa { get; set; }
            public decimal? GreutateSpecifica { get; set; }

            public decimal? ProcTVA { get; set; }
            public decimal? AdDim { get; set; }
            public decimal? Discount { get; set; }
            public decimal? PretOriginal { get; set; }
            public decimal? ValDimMaj { get; set; }
            public string Observatii { get; set; }
            public int? NrComanda { get; set; }
            public DateTime? DataComanda { get; set; }
            public long CodLinie { get; set; }
            public long? CodLinieComanda { get; set; }
            public long? CodLinieContract { get; set; }
            public long? CodContract { get; set; }
            public string DCI { get; set; }
            /// <summary>
            /// Per-line deliveries, each with its own SimbolGestiune and Cantitate; this model does
            /// not tie their sum to Cant.
            /// </summary>
            public Livrare[] Livrari { get; set; }
            public string Producator { get; set; }
            public string IdProducator { get; set; }

            public string SimbolClasa { get; set; }
            public string Clasa { get; set; }
        }

        public class Factura
        {
            public int Numar { get; set; }
            public string Serie { get; set; }
            public string NrInreg { get; set; }
            public DateTime Data { get; set; }
            public string Subunitatea { get; set; }
            public int CodSubunitate { get; set; }
			/// <summary>
			/// Nullable, unlike CodSubunitate, so invoices without this value deserialize as null.
			/// </summary>
			public int? StadiuWMS { get; set; }
            

            public string Client { get; set; }
            public string SediuLivrare { get; set; }
            public string IDSediu { get; set; }
            public int CodSediu { get; set; }
            public string Localitate { get; set; }
            public string Judet { get; set; }
            public string Strada { get; set; }
            public string Nr { get; set; }
            public string Bloc { get; set; }
            public string Scara { get; set; }
            public string Etaj { get; set; }
            public string Apart { get; set; }
            public string CodPostal { get; set; }
            public string Telefon { get; set; }
            public string Email { get; set; }

            public string IDClient { get; set; }
            public decimal Valoare { get; set; }
            public decimal TVA { get; set; }
            public string Moneda { get; set; }
            public decimal Curs { get; set; }
            public decimal Sold { get; set; }
            /// <summary>
            /// Null when there is no UltimaPlata value, as opposed to a default DateTime.
            /// </summary>
            public DateTime? UltimaPlata { get; set; }
            public string Delegat { get; set; }
            public string NrAuto { get; set; }
            public string Observatii { get; set; }
            public bool Operat { get; set; }
            public bool Anulat { get; set; }
            public bool FaraTransport { get; set; }
            public bool InfoCM { get; set; }
            public int CodDocument { get; set; }
            public DateTime? DataLivrare { get; set; }
            public string UserName { get; set; }
            public string UserID { get; set; }
            public int MarcaAgent { get; set; }
            public string Agent { get; set; }
            public bool Listat { get; set; }
            /// <summary>
            /// This nested TermenePlata is a separate type from Models.InfoFacturi.TermenePlata
            /// even though the members are the same, so values must be copied member by member
            /// between them.
            /// </summary>
            public List<TermenePlata> TermenePlata { get; set; }
            public List<Item> Items { get; set; }
            /// <summary>
            /// The property has the same name as its nested type, which C# allows; within Factura,
            /// eFactura can refer to either, depending on context.
            /// </summary>
            public eFactura eFactura { get; set; }
            public PersoanaContact PersoanaContact { get; set; }
            public AWB[] AWBs { get; set; }
        }
        /// <summary>
        /// Holds IdIncarcare, IdDescarcare and a nullable DataIncarcare; any of them can be absent.
        /// </summary>
        public class eFactura
        {
            public string IdIncarcare { get; set; }
            public string IdDescarcare { get; set; }
            public DateTime? DataIncarcare { get; set; }
        }

        public class Livrare
        {
            public string SimbolGestiune { get; set; }
            public decimal Cantitate { get; set; }
            public string Serie { get; set; }
            /// <summary>
            /// Both dates are nullable, so entries without a Serie can leave them unset.
            /// </summary>
            public DateTime? DataExpirare { get; set; }
            public DateTime? DataAchizitie { get; set; }
            public decimal? PretAchizitie { get; set; }
        }

        public class PersoanaContact
        {
            public string Nume { get; set; }
            public string Prenume { get; set; }
            public string Email { get; set; }
            public string Telefon { get; set; }
        }


        public class TermenePlata
        {
            public DateTime Termen { get; set; }
            public decimal Suma { get; set; }
            public string ModPlata { get; set; }
            public decimal Sold { get; set; }
        }

        /// <summary>
        /// Numar is a string, not a number, so leading zeros or letters are kept.
        /// </summary>
        public class AWB
        {
            public string Numar { get; set; }
            public DateTime Data { get; set; }
        }
        #endregion
    }
}
