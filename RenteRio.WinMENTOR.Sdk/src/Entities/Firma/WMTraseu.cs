using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma {

    /// <summary>
    /// Entity pentru WMTraseu
    /// </summary>
    [DataContract]
    public class WMTraseu {

        /// <summary>
        /// Property pentru pk
        /// </summary>
        [DataMember]
        public int Cod { get; set; }

        /// <summary>
        /// Property pentru denumire
        /// </summary>
        [DataMember]
        public String Denumire { get; set; }

        /// <summary>
        /// Property pentru simbol
        /// </summary>
        [DataMember]
        public string Simbol { get; set; }
    }
}
