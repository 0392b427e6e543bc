/*
 * Adds a single integer, CodBC, to the FirmaRequest fields; it holds 0 when left unset.
 */
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Requests
{
    [DataContract]
    public class BonDeConsumRequest : FirmaRequest
    {
        #region Properties
        [DataMember]
        public int CodBC { get; set; }

        #endregion
    }
}
