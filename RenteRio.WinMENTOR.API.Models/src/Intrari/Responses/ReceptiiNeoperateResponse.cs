/*
 * Returns the DocumentReceptionsContract list for a ReceptiiNeoperateRequest, each document
 * carrying its receptions, or an error code and message through BaseResponse, which leaves
 * Documents null.
 */
using System.Collections.Generic;
using RenteRio.WinMENTOR.API.Models.Base;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Intrari.Responses
{
    [DataContract]
    public class ReceptiiNeoperateResponse : BaseResponse
    {
        [DataMember]
        public List<DocumentReceptionsContract> Documents { get; set; }

        public ReceptiiNeoperateResponse() { }
        public ReceptiiNeoperateResponse(List<DocumentReceptionsContract> documents)
        {
            this.Documents = documents;
        }
        public ReceptiiNeoperateResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
