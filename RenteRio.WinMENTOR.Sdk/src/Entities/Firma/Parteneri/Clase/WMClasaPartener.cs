using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri.Clase {

    /// <summary>
    /// WMClasaPartener{cod}
    /// </summary>
    [DataContract]
    public class WMClasaPartener {

        /// <summary>
        /// Cod
        /// </summary>
        [DataMember]
        public int Cod { get; set; }

        /// <summary>
        /// Simbol
        /// </summary>
        [DataMember]
        public string Simbol { get; set; }

        /// <summary>
        /// Denumire
        /// </summary>
        [DataMember]
        public string Denumire { get; set; }

        /// <summary>
        /// Nivel
        /// </summary>
        [DataMember]
        public int Nivel { get; set; }

        /// <summary>
        /// NrAnalitice
        /// </summary>
        [DataMember]
        public int NrAnalitice { get; set; }

        /// <summary>
        /// CodParinte
        /// </summary>
        [DataMember]
        public int CodParinte { get; set; }

        /// <summary>
        /// String
        /// </summary>
        /// <returns></returns>
        public override string ToString() {

            // Returns Denumire alone, which may be null. Nivel, CodParinte and NrAnalitice are not
            // shown, so classes with the same name at different places in the hierarchy cannot be
            // told apart by this text. Use Cod or Simbol when an identifier is needed.
            return Denumire;
        }
    }

}
