using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri {

    /// <summary>
    /// WMPersoanaContact{cod}
    /// </summary>
    [DataContract]
    public class WMPersoanaContact {

        /// <summary>
        /// PK
        /// </summary>
        [DataMember]
        public int Cod { get; set; }

        /// <summary>
        /// Cod partener
        /// </summary>
        [DataMember]
        public int CodPartener { get; set; }

        /// <summary>
        /// Nume
        /// </summary>
        [DataMember]
        public string Nume { get; set; }

        /// <summary>
        /// Prenume
        /// </summary>
        [DataMember]
        public string Prenume { get; set; }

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
        /// Simbol judet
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
        /// Numar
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
        /// Apt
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
        /// Organizatie
        /// </summary>
        [DataMember]
        public string Organizatie { get; set; }

        /// <summary>
        /// Functie
        /// </summary>
        [DataMember]
        public string Functie { get; set; }

        /// <summary>
        /// String
        /// </summary>
        /// <returns></returns>
        public override string ToString() {

            // Null parts are concatenated as empty strings, so this never throws. A contact with
            // only Nume and no Prenume or Organizatie renders as " Nume()", with a leading space
            // and empty parentheses. There is no space before the opening parenthesis, so Prenume
            // "Ion", Nume "Pop" and Organizatie "X" give "Ion Pop(X)". The result is meant for
            // display only and is not a unique key, so two contacts with the same names and
            // organization look identical.
            return Prenume + " " + Nume + "(" + Organizatie + ")";
        }
    }

}
