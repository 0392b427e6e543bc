using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.CarneteDocumente {

    /// <summary>
    /// CarnetDocumente{Cod}
    /// </summary>
    [DataContract]
    public class CarnetDocumente {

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
        /// SerieDoc
        /// </summary>
        [DataMember]
        public string SerieDoc { get; set; }

        /// <summary>
        /// StartNr
        /// </summary>
        [DataMember]
        public long StartNr { get; set; }

        /// <summary>
        /// EndNr
        /// </summary>
        [DataMember]
        public long EndNr { get; set; }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            // Returns Denumire only, so the series and the StartNr to EndNr range are not visible
            // here and may be null. StartNr and EndNr are long and nothing in this class checks
            // that StartNr is not above EndNr.
            return Denumire;
        }

    }

}
