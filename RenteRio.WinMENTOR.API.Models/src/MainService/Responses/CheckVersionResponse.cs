/*
 * Version check reply that carries an update path on success, or an error code and message passed
 * to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class CheckVersionResponse : BaseResponse
    {
        [DataMember]
        public string UpdatePath { get; set; }

        /// <summary>
        /// A bare new CheckVersionResponse() binds here, not to the optional-argument constructor,
        /// so UpdatePath stays null rather than empty.
        /// </summary>
        public CheckVersionResponse()
        {
        }

        /// <summary>
        /// Check version success 
        /// </summary>
        public CheckVersionResponse(string updatePath = "")
        {
            UpdatePath = updatePath;
        }

        /// <summary>
        /// Erorr
        /// </summary>
        public CheckVersionResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
