using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri.Adrese;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri {

    /// <summary>
    /// WMPartener
    /// </summary>
    [DataContract]
    public class WMPartener {

        /// <summary>
        /// Cod partener
        /// </summary>
        [DataMember]
        public int Cod { get; set; }

        /// <summary>
        /// Denumire partener
        /// </summary>
        [DataMember]
        public string Denumire { get; set; }

        /// <summary>
        /// Cod fiscal
        /// </summary>
        [DataMember]
        public string CodFiscal { get; set; }

        /// <summary>
        /// Reg Com
        /// </summary>
        [DataMember]
        public string RegCom { get; set; }

        /// <summary>
        /// CodIntern
        /// </summary>
        [DataMember]
        public string CodIntern { get; set; }

        /// <summary>
        /// Cod Extern
        /// </summary>
        [DataMember]
        public string CodExtern { get; set; }

        /// <summary>
        /// Fkey Localit
        /// </summary>
        [DataMember]
        public int FKeyLocalit { get; set; }

        /// <summary>
        /// Denumire localitate
        /// </summary>
        [DataMember]
        public string DenLocalit { get; set; }

        /// <summary>
        /// Autorizatie
        /// </summary>
        [DataMember]
        public string Autorizatie { get; set; }

        /// <summary>
        /// Observatii
        /// </summary>
        [DataMember]
        public string Observatii { get; set; }

        /// <summary>
        /// Descriere suplimentara
        /// </summary>
        [DataMember]
        public string DescriereSuplimentara { get; set; }

        /// <summary>
        /// Fkey Clasa
        /// </summary>
        [DataMember]
        public int FKeyClasa { get; set; }

        /// <summary>
        /// Fkey Agent
        /// </summary>
        [DataMember]
        public int FKeyAgent { get; set; }

        /// <summary>
        /// Zile Scandenta
        /// </summary>
        [DataMember]
        public int ZileScadenta { get; set; }

        /// <summary>
        /// Fkey CategoriePret
        /// </summary>
        [DataMember]
        public int? FKCategoriePret { get; set; }

        /// <summary>
        /// Fkey CategorieDisc
        /// </summary>
        [DataMember]
        public int? FKCategorieDisc { get; set; }

        /// <summary>
        /// Colectia de adrese
        /// </summary>
        [DataMember]
        public List<WMAdresaPartener> Addresses { get; set; }

        /// <summary>
        /// Colectia de persoane de contact
        /// </summary>
        [DataMember]
        public List<WMPersoanaContact> Contacte { get; set; }

        /// <summary>
        /// Tva la incasare
        /// </summary>
        [DataMember]
        public bool TvaLaIncasare { get; set; }

        /// <summary>
        /// Split TVA
        /// </summary>
        [DataMember]
        public bool SplitTva { get; set; }

        /// <summary>
        /// Partener blocat
        /// </summary>
        [DataMember]
        public bool Blocat { get; set; }

        /// <summary>
        /// Persoana Fizica
        /// </summary>
        [DataMember]
        public bool PersoanaFizica { get; set; }

        /// <summary>
        /// Adresa sediului social
        /// </summary>
        public WMAdresaPartener SocialAdress { get { return Addresses?.FirstOrDefault(x => x.SediuSocial); } }

        /// <summary>
        /// Build an instance
        /// </summary>
        /// <param name="cod"></param>
        /// <param name="denumire"></param>
        /// <param name="fkeyLocalit"></param>
        /// <param name="denLocalit"></param>
        /// <param name="codFiscal"></param>
        /// <param name="regCom"></param>
        /// <param name="codIntern"></param>
        /// <param name="codExtern"></param>
        /// <param name="autorizatie"></param>
        /// <param name="observatii"></param>
        /// <param name="descriereSuplimentara"></param>
        /// <param name="fkeyClasa"></param>
        /// <param name="fkeyAgent"></param>
        /// <param name="zileScadenta"></param>
        /// <param name="adrese"></param>
        /// <param name="fkCategoriePret"></param>
        /// <param name="fkCategorieDisc"></param>
        /// <param name="blocat"></param>
        /// <param name="splitTva"></param>
        /// <param name="tvaLaIncasare"></param>
        /// <param name="contacte"></param>
        /// <returns></returns>
        public static WMPartener Get(int cod, string denumire, int fkeyLocalit, string denLocalit, string codFiscal, string regCom, string codIntern, string codExtern, string autorizatie, string observatii, string descriereSuplimentara, int fkeyClasa, int fkeyAgent, int zileScadenta, List<WMAdresaPartener> adrese, int? fkCategoriePret, int? fkCategorieDisc, bool blocat, bool splitTva, bool tvaLaIncasare, List<WMPersoanaContact> contacte ) {
            // Get copies every argument into a new instance as given, with one exception. A null
            // adrese or contacte list is replaced by a new empty list, so Addresses and Contacte
            // on the result are never null and callers can enumerate or add to them without a
            // check. A non-null list is stored as the same reference, not copied, so later changes
            // to the caller's list show through. PersoanaFizica has no parameter and always starts
            // false, so set it afterwards when needed. The price and discount category keys stay
            // nullable and pass through as given, so null means no category rather than zero.
            // SocialAdress is not a data member and is never serialized. It is recomputed on each
            // read as the first address with SediuSocial set, or null when there is none or when
            // Addresses is null, which can happen after deserialization or direct construction.
            return new WMPartener {
                Cod = cod,
                Denumire = denumire,
                CodFiscal = codFiscal,
                RegCom = regCom,
                CodIntern = codIntern,
                CodExtern = codExtern,
                FKeyLocalit = fkeyLocalit,
                DenLocalit = denLocalit,
                Autorizatie = autorizatie,
                Observatii = observatii,
                DescriereSuplimentara = descriereSuplimentara,
                FKeyClasa = fkeyClasa,
                FKeyAgent = fkeyAgent,
                ZileScadenta = zileScadenta,
                Addresses = adrese ?? new List<WMAdresaPartener>(),
                Contacte = contacte ?? new List<WMPersoanaContact>(),
                FKCategoriePret = fkCategoriePret,
                FKCategorieDisc = fkCategorieDisc,
                Blocat = blocat,
                SplitTva = splitTva,
                TvaLaIncasare = tvaLaIncasare
            };
        }

    }
}
