/*
 * Response to the save request, carrying the documents that were imported, each with its Numar,
 * Serie, Operat flag and CodIes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.Iesiri.BonuriDeConsum
{
    [DataContract]
    public class AddBonuriConsumResponse : Response
    {
        [DataMember]
        public List<DocumentImportat> DocumenteImportate { get; set; }

        /// <summary>
        /// A nested type, so callers refer to it as AddBonuriConsumResponse.DocumentImportat.
        /// </summary>
        public class DocumentImportat
        {
            [DataMember]
            public int Numar { get; set; }
            [DataMember]
            public string Serie { get; set; }
            [DataMember]
            public bool Operat { get; set; }
            [DataMember]
            public int CodIes { get; set; }
        }
    }
}
