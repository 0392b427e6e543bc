/*
 * Data contracts for a save request: a SaveBonDeConsum header holds a list of SaveBonConsumItem
 * lines, and each line may hold SaveBonConsumItemSerie entries that split its quantity by Serie.
 * DataContractSerializer writes only members marked DataMember.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.Iesiri.BonuriDeConsum
{
    [DataContract]
    public class SaveBonDeConsum
    {
        [DataMember]
        public string SerieCarnet { get; set; }
        [DataMember]
        public string NrDoc { get; set; }
        [DataMember]
        public Int32 NrInreg { get; set; }
        [DataMember]
        public Common.DaNu Operat { get; set; }
        [DataMember]
        public DateTime Data { get; set; }
        [DataMember]
        public Common.DaNu Anulat { get; set; }
        [DataMember]
        public string SerieCarnetLivr { get; set; }
        [DataMember]
        public string NrLivr { get; set; }
        /// <summary>
        /// Nullable, so DataLivr can be left unset, unlike the required Data.
        /// </summary>
        [DataMember]
        public DateTime? DataLivr { get; set; }
        [DataMember]
        public string GestiuneConsum { get; set; }
        [DataMember]
        public Common.TipConsumEnum TipConsum { get; set; }
        [DataMember]
        public string Observatii { get; set; }
        [DataMember]
        public string TipContIntermed { get; set; }
        [DataMember]
        public string ExtensieDocument { get; set; }
        [DataMember]
        public List<SaveBonConsumItem> Items { get; set; }
        /// <summary>
        /// The "A" default applies only to objects created with new. DataContractSerializer does
        /// not run initializers, so a deserialized request that lacks Operatie has null.
        /// </summary>
        [DataMember]
        public string Operatie { get; set; } = "A";
    }

    [DataContract]
    public class SaveBonConsumItem
    {
        [DataMember]
        public string IDArticol { get; set; }
        [DataMember]
        public string UM { get; set; }
        [DataMember]
        public decimal Cant { get; set; }
        /// <summary>
        /// Left null when no price is supplied; zero is sent as an explicit value.
        /// </summary>
        [DataMember]
        public decimal? PretAchiz { get; set; }
        [DataMember]
        public decimal? PretInreg { get; set; }
        [DataMember]
        public string Observatii { get; set; }
        /// <summary>
        /// Each entry pairs a Serie with its own Cant; nothing here compares their total with the
        /// line's Cant.
        /// </summary>
        [DataMember]
        public List<SaveBonConsumItemSerie> Serii { get; set; }
        [DataMember]
        public string SimbolGestiune { get; set; }
        [DataMember]
        public string CodLocatie { get; set; }
        [DataMember]
        public string LocatieGest { get; set; }
        [DataMember]
        public bool Suplimentare { get; set; }
        [DataMember]
        public int? CodLinieCmd { get; set; }
        [DataMember]
        public string TipContabil { get; set; }
        [DataMember]
        public string SimbolCentruCost { get; set; }
        [DataMember]
        public string CodAnalizaNod { get; set; }
        [DataMember]
        public string ExtensieLinie { get; set; }
        [DataMember]
        public int? D1 { get; set; }
        [DataMember]
        public int? D2 { get; set; }
        [DataMember]
        public int? D3 { get; set; }
    }

    [DataContract]
    public class SaveBonConsumItemSerie
    {
        [DataMember]
        public string Serie { get; set; }
        [DataMember]
        public decimal Cant { get; set; }
    }
}
