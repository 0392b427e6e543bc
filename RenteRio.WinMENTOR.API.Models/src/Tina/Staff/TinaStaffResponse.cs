/*
 * Returns a list of staff entries through the shared response base, with one constructor for a
 * list and one for an error.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.Staff
{
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;

    using RenteRio.WinMENTOR.API.Models.Base;

    [DataContract]
    public class TinaStaffResponse : BaseResponse
    {
        [DataMember]
        public List<TinaStaffContract> Items { get; set; }

        public TinaStaffResponse()
        {
        }

        public TinaStaffResponse(List<TinaStaffContract> items)
        {
            this.Items = items;
        }

        /// <summary>
        /// Items stays null on this path.
        /// </summary>
        public TinaStaffResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage)
        {
        }
    }
}
