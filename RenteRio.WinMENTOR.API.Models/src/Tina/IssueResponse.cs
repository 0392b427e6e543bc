/*
 * Returns a single Issue through the shared response base, or an error code and message.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina
{
    using global::System.Runtime.Serialization;

    using RenteRio.WinMENTOR.API.Models.Base;

    [DataContract]
    public class IssueResponse : BaseResponse
    {
        [DataMember]
        public Issue Issue { get; set; }

        public IssueResponse()
        {
        }

        public IssueResponse(Issue issue)
        {
            this.Issue = issue;
        }

        /// <summary>
        /// Issue stays null on this path.
        /// </summary>
        public IssueResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage)
        {
        }
    }
}
