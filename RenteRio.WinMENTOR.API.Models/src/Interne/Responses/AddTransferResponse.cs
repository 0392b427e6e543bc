/*
 * Result of saving a transfer: the number and series assigned to the document, the Operat flag,
 * and the CodTransf key, the same field a TransferRequest carries. The error constructor fills
 * only BaseResponse and leaves these at their default values.
 */
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Base;

namespace RenteRio.WinMENTOR.API.Models.Interne.Responses
{
    [DataContract]
    public class AddTransferResponse : BaseResponse
    {
        [DataMember]
        public int Numar { get; set; }

        [DataMember]
        public string Serie { get; set; }

        [DataMember]
        public bool Operat { get; set; }

        [DataMember]
        public int CodTransf { get; set; }

        public AddTransferResponse() { }
        public AddTransferResponse(int numar, string serie, bool operat, int codTransf)
        {
            this.Numar = numar;
            this.Serie = serie;
            this.Operat = operat;
            this.CodTransf = codTransf;
        }
        public AddTransferResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
