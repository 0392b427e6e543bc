/*
 * Returns a list of WMChasingContract records through the shared response base, with one
 * constructor for success and one for an error.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.WMChasing
{
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;

    using RenteRio.WinMENTOR.API.Models.Base;

    [DataContract]
    public class WMChasingResponse : BaseResponse
    {
        [DataMember]
        public List<WMChasingContract> Items { get; set; }

        public WMChasingResponse()
        {
        }

        public WMChasingResponse(List<WMChasingContract> items)
        {
            this.Items = items;
        }

        /// <summary>
        /// Items stays null on this path.
        /// </summary>
        public WMChasingResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage)
        {
        }
    }
}
