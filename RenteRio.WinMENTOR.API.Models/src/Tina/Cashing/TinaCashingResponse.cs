/*
 * Returns a list of cashing records through the shared response base. The list constructor is the
 * success path, and the (errorCode, errorMessage) constructor is the failure path.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.Cashing
{
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Runtime.Serialization;
    using global::System.Text;
    using global::System.Threading.Tasks;

    using RenteRio.WinMENTOR.API.Models.Base;

    [DataContract]
    public class TinaCashingResponse : BaseResponse
    {
        /// <summary>
        /// Stays null when either the parameterless constructor or the error constructor is used,
        /// so check it before iterating.
        /// </summary>
        [DataMember]
        public List<Cashing> Items { get; set; }

        public TinaCashingResponse()
        {
        }

        public TinaCashingResponse(List<Cashing> items)
        {
            this.Items = items;
        }

        public TinaCashingResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage)
        {
        }
    }
}
