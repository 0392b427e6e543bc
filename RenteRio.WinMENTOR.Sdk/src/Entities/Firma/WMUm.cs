using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma {

    /// <summary>
    /// Entity pentru WMUm
    /// </summary>
    [DataContract]
    public class WMUm {

        /// <summary>
        /// Property pentru pk
        /// </summary>
        [DataMember]
        public int Cod { get; set; }

        /// <summary>
        /// Property pentru denumire
        /// </summary>
        [DataMember]
        public string Denumire { get; set; }

        /// <summary>
        /// Property pentru tip
        /// </summary>
        [DataMember]
        public string Tip { get; set; }
    }
}
