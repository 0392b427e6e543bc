using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.CarneteDocumente {

    /// <summary>
    /// NumereLibereCarnetDocument{CodCarnet}
    /// </summary>
    [DataContract]
    public class NumereLibereCarnetDocument {

        /// <summary>
        /// Cod Carnet
        /// </summary>
        [DataMember]
        public int CodCarnet { get; set; }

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

            // Formats the free range as start and end joined by a dash, so 100 and 250 give
            // "100-250". A negative end would print as "100--5", and nothing here ensures StartNr
            // is not above EndNr.
            return $"{StartNr}-{EndNr}";
        }
    }

}
