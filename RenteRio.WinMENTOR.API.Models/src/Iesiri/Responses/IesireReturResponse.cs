/*
 * Returns the Numar, Serie, Operat and CodIes produced for an exit, or an error code and message
 * passed to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Responses
{
    [DataContract]
    public class IesireReturResponse : BaseResponse
    {
        [DataMember]
        public int Numar { get; set; }

        [DataMember]
        public string Serie { get; set; }

        /// <summary>
        /// Text here, while AddBonDeConsumResponse holds Operat as a bool, so mapping code cannot
        /// use one type for both.
        /// </summary>
        [DataMember]
        public string Operat { get; set; }

        [DataMember]
        public int CodIes { get; set; }

        public IesireReturResponse()
        {
        }

        public IesireReturResponse(int numar, string serie, string operat, int codIes)
        {
            Numar = numar;
            Serie = serie;
            Operat = operat;
            CodIes = codIes;
        }

        public IesireReturResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
