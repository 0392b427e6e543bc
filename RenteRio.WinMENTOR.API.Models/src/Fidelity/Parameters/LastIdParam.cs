using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Fidelity.Parameters
{
    [DataContract]
    public class LastIdParam : FirmaRequest
    {
        /// <summary>
        /// Set by the constructor below; the private setter is used by deserialization.
        /// </summary>
        [DataMember]
        public int LastID { get; private set; }
        /// <summary>
        /// Base arguments are passed in a different order than this constructor takes them:
        /// codSubunitate goes last.
        /// </summary>
        public LastIdParam(int cod, int codSubunitate, string prescurtat, string Luna, int LastID) : base(cod, prescurtat, Luna, codSubunitate)
        {
            this.LastID = LastID;
        }
    }
}
