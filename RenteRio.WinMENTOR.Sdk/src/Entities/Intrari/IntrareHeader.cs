using RenteRio.WinMENTOR.Sdk.Common;
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Intrari
{
    [DataContract]
    public class IntrareHeader
    {
        [DataMember]
        public int Cod { get; set; }

        [DataMember]
        public int An { get; set; }

        [DataMember]
        public int Luna { get; set; }

        /// <summary>
        /// Computed from An and Luna, with an empty private setter that ignores assigned values, and the month is zero-padded to two digits.
        /// For example, An 7 and Luna 3 give "7_03".
        /// </summary>
        [DataMember]
        public string LunaDirector { get { return $"{An}_{Luna.ToString("00")}"; } private set { } }

        [DataMember]
        public string SeriaDoc { get; set; }

        [DataMember]
        public long NrDoc { get; set; }

        [DataMember]
        public DateTime DataDoc { get; set; }

        [DataMember]
        public int CodPartener { get; set; }

        [DataMember]
        public string Partener { get; set; }

        [DataMember]
        public string CodExtern { get; set; }

        [DataMember]
        public string CodIntern { get; set; }

        [DataMember]
        public string CodFiscal { get; set; }

        [DataMember]
        public double ValDoc { get; set; }

        /// <summary>
        /// Nullable, so a missing value stays null rather than becoming zero.
        /// </summary>
        [DataMember]
        public int? SplitTVA { get; set; }

        [DataMember]
        public int StadiuWMS { get; set; }

        [DataMember]
        public int Subunitatea { get; set; }

        [DataMember]
        public int? NumarAviz { get; set; }
    }
}
