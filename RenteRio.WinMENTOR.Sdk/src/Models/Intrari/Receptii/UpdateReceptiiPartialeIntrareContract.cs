/*
 * Request to record part of a reception line. It identifies the line by CodIntr1 and gives the
 * user, store, quantity, an optional location code, the series, and optional expiry and production
 * dates.
 */
using System;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.Sdk.Common;

namespace RenteRio.WinMENTOR.Sdk.Models.Intrari.Receptii
{
    [DataContract]
    public class UpdateReceptiiPartialeIntrareContract
    {
        /// <summary>
        /// int here, narrower than the long CodIntr1 in LinieContract.
        /// </summary>
        [DataMember]
        public int CodIntr1 { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string SimbolGestiune { get; set; }
        [DataMember]
        public decimal Cant { get; set; }
        [DataMember]
        public int? CodLocatie { get; set; }
        [DataMember]
        public string Serie { get; set; }
        [DataMember]
        public DateTime? DataExpirare { get; set; }
        [DataMember]
        public DateTime? DataProd { get; set; }
    }
}
