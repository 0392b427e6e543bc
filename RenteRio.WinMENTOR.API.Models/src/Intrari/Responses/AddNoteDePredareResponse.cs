/*
 * Result of saving a nota de predare: the number and series assigned, the Operat flag and the
 * CodIntr key of the new entry. The error constructor fills only BaseResponse and leaves these at
 * their defaults: 0, null, false and 0.
 */
using RenteRio.WinMENTOR.API.Models.Base;

namespace RenteRio.WinMENTOR.API.Models.Intrari.Responses
{
    public class AddNoteDePredareResponse : BaseResponse
    {
        [global::System.Runtime.Serialization.DataMember]
        public int Numar { get; set; }

        [global::System.Runtime.Serialization.DataMember]
        public string Serie { get; set; }

        [global::System.Runtime.Serialization.DataMember]
        public bool Operat { get; set; }

        [global::System.Runtime.Serialization.DataMember]
        public int CodIntr { get; set; }

        public AddNoteDePredareResponse() { }
        public AddNoteDePredareResponse(int numar, string serie, bool operat, int codIntr)
        {
            this.Numar = numar;
            this.Serie = serie;
            this.Operat = operat;
            this.CodIntr = codIntr;
        }
        public AddNoteDePredareResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
