/*
 * Wraps a list of TinaCashingBanks entries in the shared response base. The list constructor
 * stores the caller's list reference as is, and the error constructor hands its code and message
 * to the base.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.CashingBanks
{
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Runtime.Serialization;
    using global::System.Text;
    using global::System.Threading.Tasks;

    using RenteRio.WinMENTOR.API.Models.Base;

    [DataContract]
    public class TinaCashingBanksResponse : BaseResponse
    {
        /// <summary>
        /// Only the list constructor assigns this. The other two constructors leave it null.
        /// </summary>
        [DataMember]
        public List<TinaCashingBanks> Items { get; set; }

        public TinaCashingBanksResponse()
        {
        }

        public TinaCashingBanksResponse(List<TinaCashingBanks> items)
        {
            this.Items = items;
        }

        public TinaCashingBanksResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage)
        {
        }
    }
}
