/*
 * One reception in the unoperated receptions reply: entry code, document type, number and date,
 * NIR number and date, WMS stage, supplier and site, with its lines as LinieContract.
 */
using System;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.Sdk.Common;

namespace RenteRio.WinMENTOR.Sdk.Models.Intrari.Receptii
{
    [DataContract]
    public class ReceptieContract
    {
        /// <summary>
        /// long here, while ReceptiiNeoperateContract filters by a nullable long and
        /// UpdateStadiuWMSIntrariContract takes an int.
        /// </summary>
        [DataMember]
        public long CodIntrare { get; set; }
        [DataMember]
        public TipDocumentIntrareReceptie TipDoc { get; set; }
        [DataMember]
        public long NrDoc { get; set; }
        [DataMember]
        public DateTime DataDoc { get; set; }
        [DataMember]
        public int NrNir { get; set; }
        [DataMember]
        public DateTime DataNir { get; set; }
        [DataMember]
        public int StadiuWMS { get; set; }
        [DataMember]
        public string IDFurnizor { get; set; }
        [DataMember]
        public string Furnizor { get; set; }
        [DataMember]
        public string Sediu { get; set; }
        [DataMember]
        public LinieContract[] Linii { get; set; }
    }
}
