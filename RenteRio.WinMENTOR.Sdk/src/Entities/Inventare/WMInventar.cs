/*
 * Serializable WMInventar records. WMInventar is the header, WMInventarData adds its lines and
 * article classes, and WMInventarLinie is one line. Each class has a static factory that fills a
 * new instance in one call. GetInventarData copies an existing header into the derived type, so a
 * list-carrying instance can be built from a plain WMInventar. The factories copy values as given,
 * with one default for a null DenumireLocatie.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Inventare
{
    [DataContract]
    public class WMInventar
    {
        [DataMember]
        public int Cod { get; set; }

        [DataMember]
        public int Numar { get; set; }

        [DataMember]
        public DateTime Data { get; set; }

        [DataMember]
        public int CodGestiune { get; set; }

        [DataMember]
        public int CodResponsabil { get; set; }

        [DataMember]
        public string Observatii { get; set; }

        [DataMember]
        public int Tip { get; set; }

        [DataMember]
        public int Diminuare { get; set; }

        [DataMember]
        public int Marire { get; set; }

        [DataMember]
        public int Facturare { get; set; }

        [DataMember]
        public int Iart { get; set; }

        [DataMember]
        public int TipCont { get; set; }

        [DataMember]
        public int TipRezolvare { get; set; }

        [DataMember]
        public string Gestiune { get; set; }

        [DataMember]
        public string Responsabil { get; set; }

        /// <summary>
        /// Maps each argument to the same-named property. The only references the result shares
        /// with the caller are the immutable strings.
        /// </summary>
        public static WMInventar GetInventar(int cod, int numar, DateTime data, int codGestiune, int codResponsabil, string observatii, int tip, int diminuare, int marire, int facturare, int iart, int tipCont, int tipRezolvare, string gestiune, string responsabil)
            => new WMInventar()
            {
                Cod = cod,
                Numar = numar,
                Data = data,
                CodGestiune = codGestiune,
                CodResponsabil = codResponsabil,
                Observatii = observatii,
                Tip = tip,
                Diminuare = diminuare,
                Marire = marire,
                Facturare = facturare,
                Iart = iart,
                TipCont = tipCont,
                TipRezolvare = tipRezolvare,
                Gestiune = gestiune,
                Responsabil = responsabil
            };
    }

    /// <summary>
    /// Header plus its Linii and ClaseArticole. Build it through GetInventarData to carry over an
    /// existing header.
    /// </summary>
    [DataContract]
    public class WMInventarData: WMInventar
    {
        [DataMember]
        public List<WMInventarLinie> Linii { get; set; }

        [DataMember]
        public List<Firma.Articole.Clase.WMClasaArticol> ClaseArticole { get; set; }

        /// <summary>
        /// Copies each WMInventar property one by one into a new WMInventarData, then attaches the
        /// two lists by reference. A null inventar throws NullReferenceException, while null lists
        /// are stored as null. A property added to WMInventar must be added here too, or the copy
        /// keeps its default.
        /// </summary>
        public static WMInventarData GetInventarData(WMInventar inventar, List<WMInventarLinie> linii, List<Firma.Articole.Clase.WMClasaArticol> claseArticole)
        {
            return new WMInventarData()
            {
                Cod = inventar.Cod,
                Numar = inventar.Numar,
                Data = inventar.Data,
                CodGestiune = inventar.CodGestiune,
                CodResponsabil = inventar.CodResponsabil,
                Observatii = inventar.Observatii,
                Tip = inventar.Tip,
                Diminuare = inventar.Diminuare,
                Marire = inventar.Marire,
                Facturare = inventar.Facturare,
                Iart = inventar.Iart,
                TipCont = inventar.TipCont,
                TipRezolvare = inventar.TipRezolvare,
                Gestiune = inventar.Gestiune,
                Responsabil = inventar.Responsabil,
                Linii = linii,
                ClaseArticole = claseArticole,
            };
        }
    }

    /// <summary>
    /// One WMInventarLinie with keys FKInventar and FKArticol, an integer Scriptic beside a decimal
    /// Faptic, and location, IndexTraseu and NrCelule fields.
    /// </summary>
    [DataContract]
    public class WMInventarLinie
    {
        [DataMember]
        public int Cod { get; set; }

        [DataMember]
        public int FKInventar { get; set; }

        [DataMember]
        public int FKArticol { get; set; }

        [DataMember]
        public string Articol { get; set; }

        [DataMember]
        public int CodSerie { get; set; }

        /// <summary>
        /// Scriptic holds whole numbers only, while Faptic can hold fractions. Comparisons promote
        /// Scriptic to decimal implicitly.
        /// </summary>
        [DataMember]
        public int Scriptic { get; set; }

        [DataMember]
        public decimal Faptic { get; set; }

        [DataMember]
        public int Ordine { get; set; }

        [DataMember]
        public int TipSerie { get; set; }

        [DataMember]
        public decimal Valoare { get; set; }

        [DataMember]
        public string BarCode { get; set; }

        /// <summary>
        /// CodGestiuneImplicita and CodContImplicit are plain ints, so zero is their unset value.
        /// </summary>
        [DataMember]
        public int CodGestiuneImplicita { get; set; }
        [DataMember]
        public int CodContImplicit { get; set; }
        [DataMember]
        public string UM { get; set; }
        [DataMember]
        public int CodLocatie { get; set; }
        [DataMember]
        public int CodGestiuneLocatie { get; set; }
        /// <summary>
        /// GetLinie replaces a null value here with "-nedefinit-", so instances built through it
        /// never hold null here; instances built directly can.
        /// </summary>
        [DataMember]
        public string DenumireLocatie { get; set; }

        [DataMember]
        public int IndexTraseu { get; set; }
        [DataMember]
        public int NrCelule { get; set; }

        /// <summary>
        /// Parameter order differs from property order: for example, articol follows valoare, and
        /// barCode follows articol. Positional calls must follow this signature. Values are
        /// assigned as given except denumireLocatie, where null becomes "-nedefinit-" and an empty
        /// string stays empty.
        /// </summary>
        public static WMInventarLinie GetLinie(int cod, int fkInventar, int fkArticol, int codSerie, int scriptic, decimal faptic, int ordine, int tipSerie, decimal valoare, string articol, string barCode, int codGestiuneImplicita, int codContImplicit, string um, int codLocatie, int codGestiuneLocatie, string denumireLocatie, int indexTraseu, int nrCelule)
            => new WMInventarLinie()
            {
                Cod = cod,
                CodSerie = codSerie,
                Faptic = faptic,
                FKArticol = fkArticol,
                FKInventar = fkInventar,
                Ordine = ordine,
                Scriptic = scriptic,
                TipSerie = tipSerie,
                Valoare = valoare,
                Articol = articol,
                CodContImplicit = codContImplicit,
                CodGestiuneImplicita = codGestiuneImplicita,
                BarCode = barCode,
                UM = um,
                CodLocatie = codLocatie,
                CodGestiuneLocatie = codGestiuneLocatie,                
                DenumireLocatie = denumireLocatie ?? "-nedefinit-",
                IndexTraseu = indexTraseu,                
                NrCelule = nrCelule
        };
    }
}
