/*
 * Carries the reply to adding NoteDePredare documents: on top of the Response base it lists each
 * imported document by number, series, operated flag and entry code.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.Intrari.NoteDePredare
{
    [DataContract]
    public class AddNoteDePredareResponse : Response
    {
        [DataContract]
        public class DocumentImportat
        {
            [DataMember]
            public int Numar { get; set; }
            [DataMember]
            public string Serie { get; set; }
            [DataMember]
            public bool Operat { get; set; }
            /// <summary>
            /// Fills the place CodTransf holds in the transfer reply.
            /// </summary>
            [DataMember]
            public int CodIntr { get; set; }
        }

        [DataMember]
        public List<DocumentImportat> DocumenteImportate { get; set; }
    }
}
