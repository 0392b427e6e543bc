/*
 * One incoming document with its type, number, date, WMS stage and supplier, plus the receptions
 * recorded against it; ReceptiiNeoperateResponse returns lists of these.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.Sdk.Common;

namespace RenteRio.WinMENTOR.API.Models.Intrari
{
    [DataContract]
    public  class DocumentReceptionsContract
    {
        [DataMember]
        public long CodIntrare { get; set; }

        [DataMember]
        public TipDocumentIntrareReceptie TipDoc { get; set; }

        [DataMember]
        public long NrDoc { get; set; }

        [DataMember]
        public DateTime DataDoc { get; set; }

        [DataMember]
        public StadiiWMSIntrari StadiuWMS { get; set; }

        [DataMember]
        public string IDFurnizor { get; set; }

        [DataMember]
        public string Furnizor { get; set; }

        [DataMember]
        public string Sediu { get; set; }

        /// <summary>
        /// Empty when the object is built with new. DataContractSerializer skips initializers, so a
        /// deserialized instance missing this member holds null.
        /// </summary>
        [DataMember]
        public List<ReceptionContract> Receptions { get; set; } = new List<ReceptionContract>();


    }
}
