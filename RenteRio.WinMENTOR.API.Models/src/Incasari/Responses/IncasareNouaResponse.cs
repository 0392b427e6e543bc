/*
 * Reply to a new collection. A collection for a single invoice uses the series-and-number
 * constructor. A collection over several invoices fills IncasareDocuments instead. A failure goes
 * through the error constructor, which hands the code and message to BaseResponse and leaves the
 * document fields unset.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Incasari.Responses
{
    [DataContract]
    public class IncasareNouaResponse : BaseResponse
    {
        [DataMember]
        public string Serie { get; set; }

        [DataMember]
        public long Numar { get; set; }
        /// <summary>
        /// The documents issued for a collection over several invoices; one collection can give
        /// several.
        /// </summary>
        [DataMember]
        public List<IncasareDocumentConfirmareDto> IncasareDocuments { get; set; }

        public IncasareNouaResponse() { }
        public IncasareNouaResponse(string serie, long numar)
        {
            this.Serie = serie;
            this.Numar = numar;
        }
        public IncasareNouaResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
