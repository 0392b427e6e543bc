/*
 * Reports through the shared response base whether the Tina side is set up, as one boolean.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina
{
    using global::System.Runtime.Serialization;

    using RenteRio.WinMENTOR.API.Models.Base;

    [DataContract]
    public class CheckTinaResponse : BaseResponse
    {
        [DataMember]
        public bool IsTinaConfigurated { get; set; }

        public CheckTinaResponse()
        {
        }

        public CheckTinaResponse(bool isTinaConfigurated)
        {
            this.IsTinaConfigurated = isTinaConfigurated;
        }

        /// <summary>
        /// IsTinaConfigurated stays false here, so a failure reads the same as "not configured"
        /// unless the error fields are checked.
        /// </summary>
        public CheckTinaResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage)
        {
        }
    }
}
