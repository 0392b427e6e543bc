using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri.Adrese {
    /// <summary>
    /// WMAdresaPartener{CodUnic}
    /// </summary>
    [DataContract]
    public class WMAdresaPartener {

        /// <summary>
        /// Cod Unic
        /// </summary>
        [DataMember]
        public int CodUnic { get; set; }

        /// <summary>
        /// Cod sursa
        /// </summary>
        [DataMember]
        public int CodSursa { get; set; }

        /// <summary>
        /// Adresa
        /// </summary>
        [DataMember]
        public string Adresa { get; set; }

        /// <summary>
        /// Observatii
        /// </summary>
        [DataMember]
        public string Obs { get; set; }

        /// <summary>
        /// CodLocalitate
        /// </summary>
        [DataMember]
        public int CodLocalitate { get; set; }

        /// <summary>
        /// Localitate
        /// </summary>
        [DataMember]
        public string Localitate { get; set; }

        /// <summary>
        /// SimbolJudet
        /// </summary>
        [DataMember]
        public string SimbolJudet { get; set; }

        /// <summary>
        /// Sector
        /// </summary>
        [DataMember]
        public int Sector { get; set; }

        /// <summary>
        /// Strada
        /// </summary>
        [DataMember]
        public string Strada { get; set; }

        /// <summary>
        /// Nr2
        /// </summary>
        [DataMember]
        public string Nr2 { get; set; }

        /// <summary>
        /// Bloc
        /// </summary>
        [DataMember]
        public string Bloc { get; set; }

        /// <summary>
        /// Scara
        /// </summary>
        [DataMember]
        public string Scara { get; set; }

        /// <summary>
        /// Etaj
        /// </summary>
        [DataMember]
        public string Etaj { get; set; }

        /// <summary>
        /// Apart
        /// </summary>
        [DataMember]
        public string Apart { get; set; }

        /// <summary>
        /// CodAgent
        /// </summary>
        [DataMember]
        public int CodAgent { get; set; }

        /// <summary>
        /// CodTraseu
        /// </summary>
        [DataMember]
        public int CodTraseu { get; set; }

        /// <summary>
        /// SediuSocial
        /// </summary>
        [DataMember]
        public bool SediuSocial { get; set; }

        /// <summary>
        /// Telefon
        /// </summary>
        [DataMember]
        public string Telefon { get; set; }

        /// <summary>
        /// Email
        /// </summary>
        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// Demunire
        /// </summary>
        [DataMember]
        public string Denumire { get; set; }

        /// <summary>
        /// Tara
        /// </summary>
        [DataMember]
        public string Tara { get; set; }

        /// <summary>
        /// The address as the partner detail page shows it (the ToString form); not sent.
        /// </summary>
        public string AdresaFormatata => ToString();

        /// <summary>
        /// Adresa de tipul adresa, localitate
        /// </summary>
        /// <returns></returns>
        public override string ToString() {

            // Only Adresa and Localitate are joined. Street, number, block, county, country and
            // the SediuSocial flag are left out, so two addresses can print the same. Nulls become
            // empty strings, so an address with neither part set renders as ", " and this never
            // throws. For example, Adresa "Str. Mare 1" and Localitate "Iasi" give "Str. Mare 1,
            // Iasi".
            return Adresa + ", " + Localitate;
        }
    }

}
