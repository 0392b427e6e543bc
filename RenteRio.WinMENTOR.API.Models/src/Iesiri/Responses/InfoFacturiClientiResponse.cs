/*
 * Returns an array of Factura headers, or an error code and message through BaseResponse. Each
 * Factura nests its lines as Item objects, payment terms as TermenePlata, AWB entries, an optional
 * eFactura block and a PersoanaContact, and each Item lists its own Livrare entries, so one
 * response can carry the whole tree for every header. All nested types are declared inside this
 * class, so under C# lookup the names used here bind to them before any like-named types in the
 * imported namespaces.
 */
#region using
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
#endregion

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Responses
{
    [DataContract]
    public class InfoFacturiClientiResponse : BaseResponse
    {
        /// <summary>
        /// An array rather than a List, unlike the other list responses; it stays null when the
        /// error constructor or the parameterless one is used.
        /// </summary>
        [DataMember]
        public Factura[] InfoFacturi { get; set; }
        #region Constructors:
        public InfoFacturiClientiResponse() : base() { }
        /// <summary>
        /// Stores the array reference as given; BaseResponse's parameterless constructor runs
        /// implicitly.
        /// </summary>
        public InfoFacturiClientiResponse(Factura[] infoFacturi)
        {
            this.InfoFacturi = infoFacturi;
        }
        public InfoFacturiClientiResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }

        #endregion

        #region wmIesiriItems
        /// <summary>
        /// One line of a Factura, reached through Factura.Items. Cant and Pret always hold a value,
        /// 0 by default, while the nullable decimals may be absent on any line.
        /// </summary>
        [DataContract]
        public class Item
        {
            #region wmIesiriItems
            [DataMember]
            public int IndexLocal { get; set; }
            /// <summary>
            /// ID is text, while CodLinie below is a long; nothing here links the two.
            /// </summary>
            [DataMember]
            public string ID { get; set; }
            [DataMember]
            public string CodIntern { get; set; }
            [DataMember]
            public string CodExtern { get; set; }
            [DataMember]
            public string Denumire { get; set; }
            [DataMember]
            public string UM { get; set; }
            [DataMember]
            public decimal Cant { get; set; }
            [DataMember]
            public decimal Pret { get; set; }
            [DataMember]
            public decimal? Masa { get; set; }
            [DataMember]
            public decimal? GreutateSpecifica { get; set; }
            [DataMember]
            public decimal? ProcTVA { get; set; }
            [DataMember]
            public decimal? AdDim { get; set; }
            [DataMember]
            public decimal? Discount { get; set; }
            [DataMember]
            public decimal? PretOriginal { get; set; }
            [DataMember]
            public decimal? ValDimMaj { get; set; }
            [DataMember]
            public string Observatii { get; set; }
            /// <summary>
            /// NrComanda and DataComanda are nullable, as are CodLinieComanda, CodLinieContract and
            /// CodContract, so a line can leave all of them unset.
            /// </summary>
            [DataMember]
            public int? NrComanda { get; set; }
            [DataMember]
            public DateTime? DataComanda { get; set; }
            [DataMember]
            public long CodLinie { get; set; }
            [DataMember]
            public long? CodLinieComanda { get; set; }
            [DataMember]
            public long? CodLinieContract { get; set; }
            [DataMember]
            public long? CodContract { get; set; }
            [DataMember]
            public string DCI { get; set; }
            /// <summary>
            /// Array of Livrare entries for this line; it stays null unless filled, so readers
            /// should not assume an empty array.
            /// </summary>
            [DataMember]
            public Livrare[] Livrari { get; set; }
            [DataMember]
            public string Producator { get; set; }
            [DataMember]
            public string IdProducator { get; set; }
            [DataMember]
            public string SimbolClasa { get; set; }
            [DataMember]
            public string Clasa { get; set; }
            #endregion
        }
        #endregion

        #region wmIesiriHeaders
        /// <summary>
        /// Header record returned in InfoFacturi. Besides its scalar fields it holds the line list,
        /// payment terms, AWBs, eFactura and contact, and each of these may be null when not
        /// filled.
        /// </summary>
        [DataContract]
        public class Factura
        {
            #region wmIesiriHeaders
            [DataMember]
            public int Numar { get; set; }
            [DataMember]
            public string Serie { get; set; }
            [DataMember]
            public string NrInreg { get; set; }
            /// <summary>
            /// Data is a plain DateTime, while UltimaPlata and DataLivrare further down are
            /// nullable and may be absent.
            /// </summary>
            [DataMember]
            public DateTime Data { get; set; }
            [DataMember]
            public string Subunitatea { get; set; }
            /// <summary>
            /// CodSubunitate and CodSediu are ints next to the text members Subunitatea, IDSediu
            /// and SediuLivrare; the numeric and text forms are separate and set independently.
            /// </summary>
            [DataMember]
            public int CodSubunitate { get; set; }
            [DataMember]
            public int? StadiuWMS { get; set; }
            [DataMember]
            public string Client { get; set; }
            [DataMember]
            public string SediuLivrare { get; set; }
            [DataMember]
            public string IDSediu { get; set; }
            [DataMember]
            public int CodSediu { get; set; }
            [DataMember]
            public string Localitate { get; set; }
            [DataMember]
            public string Judet { get; set; }
            [DataMember]
            public string Strada { get; set; }
            [DataMember]
            public string Nr { get; set; }
            [DataMember]
            public string Bloc { get; set; }
            [DataMember]
            public string Scara { get; set; }
            [DataMember]
            public string Etaj { get; set; }
            [DataMember]
            public string Apart { get; set; }
            [DataMember]
            public string CodPostal { get; set; }
            [DataMember]
            public string Telefon { get; set; }
            [DataMember]
            public string Email { get; set; }
            [DataMember]
            public string IDClient { get; set; }
            /// <summary>
            /// Valoare, TVA, Curs and Sold are non-nullable decimals, so each always has a value, 0
            /// when not filled.
            /// </summary>
            [DataMember]
            public decimal Valoare { get; set; }
            [DataMember]
            public decimal TVA { get; set; }
            [DataMember]
            public string Moneda { get; set; }
            [DataMember]
            public decimal Curs { get; set; }
            [DataMember]
            public decimal Sold { get; set; }
            [DataMember]
            public DateTime? UltimaPlata { get; set; }
            [DataMember]
            public string Delegat { get; set; }
            [DataMember]
            public string NrAuto { get; set; }
            [DataMember]
            public string Observatii { get; set; }
            /// <summary>
            /// These bool flags default to false, so an unset flag cannot be told apart from an
            /// explicit false.
            /// </summary>
            [DataMember]
            public bool Operat { get; set; }
            [DataMember]
            public bool Anulat { get; set; }
            [DataMember]
            public bool FaraTransport { get; set; }
            [DataMember]
            public bool InfoCM { get; set; }
            [DataMember]
            public int CodDocument { get; set; }
            [DataMember]
            public DateTime? DataLivrare { get; set; }
            [DataMember]
            public string UserName { get; set; }
            [DataMember]
            public string UserID { get; set; }
            [DataMember]
            public int MarcaAgent { get; set; }
            [DataMember]
            public string Agent { get; set; }
            [DataMember]
            public bool Listat { get; set; }
            [DataMember]
            public List<TermenePlata> TermenePlata { get; set; }
            [DataMember]
            public List<Item> Items { get; set; }
            /// <summary>
            /// The property shares its name with the nested eFactura type declared below, which C#
            /// allows.
            /// </summary>
            [DataMember]
            public eFactura eFactura { get; set; }
            [DataMember]
            public PersoanaContact PersoanaContact { get; set; }
            /// <summary>
            /// An array, while TermenePlata and Items are Lists; readers must handle any of them
            /// being null.
            /// </summary>
            [DataMember]
            public AWB[] AWBs { get; set; }
            #endregion
        }
        #endregion

        #region wmIesiriEFacturaFile
        /// <summary>
        /// Optional block hung off Factura.eFactura; DataIncarcare is nullable, so it may be
        /// missing even when the block is present.
        /// </summary>
        [DataContract]
        public class eFactura
        {
            [DataMember]
            public string IdIncarcare { get; set; }
            [DataMember]
            public string IdDescarcare { get; set; }
            [DataMember]
            public DateTime? DataIncarcare { get; set; }
        }
        #endregion

        #region wmIesiriItemsLivrari
        /// <summary>
        /// One entry under Item.Livrari, with a non-nullable Cantitate and nullable DataExpirare,
        /// DataAchizitie and PretAchizitie.
        /// </summary>
        [DataContract]
        public class Livrare
        {
            [DataMember]
            public string SimbolGestiune { get; set; }
            [DataMember]
            public decimal Cantitate { get; set; }
            [DataMember]
            public string Serie { get; set; }
            [DataMember]
            public DateTime? DataExpirare { get; set; }
            [DataMember]
            public DateTime? DataAchizitie { get; set; }
            [DataMember]
            public decimal? PretAchizitie { get; set; }
        }
        #endregion

        #region wmIesiriPersoaneContact
        /// <summary>
        /// Contact block attached to Factura.PersoanaContact; all four members are strings and may
        /// be null.
        /// </summary>
        [DataContract]
        public class PersoanaContact
        {
            [DataMember]
            public string Nume { get; set; }
            [DataMember]
            public string Prenume { get; set; }
            [DataMember]
            public string Email { get; set; }
            [DataMember]
            public string Telefon { get; set; }
        }
        #endregion

        #region wmIesiriTermenePlata
        /// <summary>
        /// Element type of Factura.TermenePlata, sharing its name with that property. Termen, Suma
        /// and Sold are non-nullable, so each always holds a value.
        /// </summary>
        [DataContract]
        public class TermenePlata
        {
            [DataMember]
            public DateTime Termen { get; set; }
            [DataMember]
            public decimal Suma { get; set; }
            [DataMember]
            public string ModPlata { get; set; }
            [DataMember]
            public decimal Sold { get; set; }
        }
        #endregion

        #region mptAwbPreturi
        /// <summary>
        /// Element of Factura.AWBs, holding a text Numar and a non-nullable Data.
        /// </summary>
        [DataContract]
        public class AWB
        {
            [DataMember]
            public string Numar { get; set; }
            [DataMember]
            public DateTime Data { get; set; }
        }
        #endregion
    }
}
