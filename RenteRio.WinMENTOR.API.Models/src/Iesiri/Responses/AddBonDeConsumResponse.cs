/*
 * Returns the outcome of adding a BonDeConsum: the number, the series, an Operat flag and the
 * CodIes value. On failure it instead carries an error code and message passed to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Responses
{
    [DataContract]
    public class AddBonDeConsumResponse : BaseResponse
    {
        [DataMember]
        public int Numar { get; set; }

        [DataMember]
        public string Serie { get; set; }

        [DataMember]
        public bool Operat { get; set; }

        [DataMember]
        public int CodIes { get; set; }

        public AddBonDeConsumResponse()
        {
        }

        public AddBonDeConsumResponse(int numar, string serie, bool operat, int codIes)
        {
            Numar = numar;
            Serie = serie;
            Operat = operat;
            CodIes = codIes;
        }

        /// <summary>
        /// Sets none of the payload, so Numar and CodIes stay 0, Serie stays null and Operat stays
        /// false.
        /// </summary>
        public AddBonDeConsumResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
