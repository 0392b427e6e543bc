using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Base
{
    /// <summary>
    /// The base of the model responses. It is RenteRio.Network.Models.BaseResponse under the
    /// models' namespace, so a model response can go wherever the network layer expects one.
    /// </summary>
    [DataContract]
    public class BaseResponse : RenteRio.Network.Models.BaseResponse
    {
        public BaseResponse()
        {
        }

        public BaseResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }

        public BaseResponse(bool success, int errorCode, string errorMessage) : base(success, errorCode, errorMessage)
        {
        }
    }
}
