using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri
{
    /// <summary>
    /// A document line as sent to be saved; Quantity is the quantity to add, or to set when the
    /// request asks for an overwrite.
    /// </summary>
    [DataContract]
    public class SaveOutDocumentLineContract : OutDocumentLineContract
    {
    }

    /// <summary>
    /// One series (lot) of a document line, with its quantity and optional dates.
    /// </summary>
    [DataContract]
    public class SaveOutDocumentLineSerieDto
    {
        [DataMember]
        public string Serie { get; set; }
        [DataMember]
        public double Cant { get; set; }
        [DataMember]
        public DateTime? DataExpirare { get; set; }
        [DataMember]
        public DateTime? DataProd { get; set; }
        [DataMember]
        public string Observatii { get; set; }
    }
}
