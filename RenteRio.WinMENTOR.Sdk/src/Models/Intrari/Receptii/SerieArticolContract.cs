/*
 * One series on a reception line: its series code, its quantity and an optional expiry date that
 * may be null.
 */
using System;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.Sdk.Common;

namespace RenteRio.WinMENTOR.Sdk.Models.Intrari.Receptii
{
    [DataContract]
    public class SerieArticolContract
    {
        [DataMember]
        public string Serie { get; set; }
        [DataMember]
        public decimal Cant { get; set; }
        [DataMember]
        public DateTime? DataExpirare { get; set; }
    }
}
