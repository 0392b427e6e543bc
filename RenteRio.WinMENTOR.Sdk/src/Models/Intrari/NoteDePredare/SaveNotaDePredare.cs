/*
 * Header, lines and per-line series for a nota de predare request. The header carries document and
 * NIR numbering, the production store, formation and shift. Each SaveNotaDePredareItem gives the
 * article, its quantity in two units, price, store, location and cycle codes D1 to D3. Serii
 * splits a line's quantity by series, with an optional production date for each series. Items and
 * Serii are null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.Sdk.Common;

namespace RenteRio.WinMENTOR.Sdk.Models.Intrari.NoteDePredare
{
    /// <summary>
    /// Produce NIR si nota de predare.
    /// </summary>
    [DataContract]
    public class SaveNotaDePredare
    {
        [DataMember]
        public string SimbolCarnet { get; set; }
        [DataMember]
        public string NrInreg { get; set; }
        [DataMember]
        public string NrDoc { get; set; }
        [DataMember]
        public string Serie { get; set; }
        [DataMember]
        public DaNu Operat { get; set; }
        [DataMember]
        public DateTime Data { get; set; }
        [DataMember]
        public string SimbolCarnetNIR { get; set; }
        [DataMember]
        public string NrNIR { get; set; }   /* completat doar la adaugare NIR nou */
        /// <summary>
        /// Nullable, unlike Data, so the NIR date can be left unset.
        /// </summary>
        [DataMember]
        public DateTime? DataNIR { get; set; }
        [DataMember]
        public string GestiuneProd { get; set; }
        [DataMember]
        public string SimbolFormatie { get; set; }
        /// <summary>
        /// Plain int, so a Schimb that is never set is 0.
        /// </summary>
        [DataMember]
        public int Schimb { get; set; }
        [DataMember]
        public string Observatii { get; set; }
        [DataMember]
        public string ObservatiiNIR { get; set; }
        [DataMember]
        public string ExtensieDocument { get; set; }
        [DataMember]
        public List<SaveNotaDePredareItem> Items { get; set; }
    }

    [DataContract]
    public class SaveNotaDePredareItem
    {
        [DataMember]
        public string IDArticol { get; set; }
        [DataMember]
        public string UM { get; set; }
        [DataMember]
        public decimal Cant { get; set; }
        /// <summary>
        /// Second quantity beside Cant; both are decimal and are 0 when not set.
        /// </summary>
        [DataMember]
        public decimal CantUM2 { get; set; }
        [DataMember]
        public string TipContabil { get; set; }
        [DataMember]
        public string SimbolCentruCost { get; set; }
        [DataMember]
        public string ExtensieLinie { get; set; }
        [DataMember]
        public string Observatii { get; set; }
        [DataMember]
        public List<SaveNotaDePredareItemSerie> Serii { get; set; }

        /// <summary>
        /// Plain decimal, so it is 0 when not set, while SaveTransferItem keeps its PretInreg
        /// nullable.
        /// </summary>
        [DataMember]
        public decimal Pret { get; set; }                /* pret inregistrare (produs finit) */
        /// <summary>
        /// OBS: produs finit pentru care se face nota de predare
        /// </summary>
        [DataMember]
        public string SimbolGestiune { get; set; }
        [DataMember]
        public string LocatieGest { get; set; }
        /// <summary>
        /// Consum ciclu
        /// </summary>
        [DataMember]
        public int D1 { get; set; }
        /// <summary>
        /// Manopera ciclu
        /// </summary>
        [DataMember]
        public int D2 { get; set; }
        /// <summary>
        /// Regie ciclu
        /// </summary>
        [DataMember]
        public int D3 { get; set; }
        /// <summary>
        /// Se foloseste pentru a importa materiale suplimentare sau ca noua comanda (in functie de valoarea din nn830.MPPartial sau in functie de comanda).
        /// </summary>
        [DataMember]
        public bool Suplimentare { get; set; }
        [DataMember]
        public int? CodLinieCmd { get; set; }
        /// <summary>
        /// Nullable int, so null, 0 and other values stay distinct from one another.
        /// </summary>
        [DataMember]
        public int? VerificaRestCmd { get; set; }
        /// <summary>
        /// Optional expiry date for the whole line; production dates go on each series in Serii.
        /// </summary>
        [DataMember]
        public DateTime? DataExpirare { get; set; }
        /// <summary>
        /// Second line extension, kept next to ExtensieLinie.
        /// </summary>
        [DataMember]
        public string ExtensieLinie2 { get; set; }
    }

    [DataContract]
    public class SaveNotaDePredareItemSerie
    {
        [DataMember]
        public string Serie { get; set; }
        [DataMember]
        public decimal Cant { get; set; }
        /// <summary>
        /// Like its line, each series carries quantities in both units.
        /// </summary>
        [DataMember]
        public decimal CantUM2 { get; set; }
        [DataMember]
        public string Observatii { get; set; }
        /// <summary>
        /// Nullable, so each series may carry its own production date or none.
        /// </summary>
        [DataMember]
        public DateTime? DataProd { get; set; }
    }
}
