/*
 * Carries a company code, a date range, an optional series and number, and free text. It does not
 * derive from FirmaRequest, even though that namespace is imported, so CodFirma is its own member.
 */
#region using
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
using System;
using System.Runtime.Serialization;
#endregion

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Requests
{
    [DataContract]
    public class IesiriHeadersRequest
    {
        #region Properties
        [DataMember]
        public int CodFirma { get; set; }
        [DataMember]
        public DateTime From { get; set; }
        [DataMember]
        public DateTime To { get; set; }
        [DataMember]
        public string Serie { get; set; }
        [DataMember]
        public int? Numar { get; set; }
        [DataMember]
        public string FreeText { get; set; }
        #endregion
    }
}
