using System;
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;

namespace RenteRio.WinMENTOR.API.Models.Interne.Requests
{
    /// <summary>
    /// Filters transfer headers by date range, and optionally by series, number and warehouse.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class HeadersTransferuriRequest : FirmaRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime From { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime To { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Serie { get; set; }

        /// <summary>
        /// Null means no number is given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? Numar { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SimbolGestiune { get; set; }
    }
}
