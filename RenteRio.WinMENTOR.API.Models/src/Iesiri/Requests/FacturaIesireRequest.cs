/*
 * Adds one integer Id to the FirmaRequest fields; an object built without setting it holds 0.
 */
#region using
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
using System.Runtime.Serialization;
#endregion

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Requests
{
    [DataContract]
    public class FacturaIesireRequest : FirmaRequest
    {
        #region Properties
        [DataMember]
        public int Id { get; set; }
        #endregion
    }
}
