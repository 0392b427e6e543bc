/*
 * Filter for listing a firm's nota de predare headers: a non-nullable From–To range plus Serie, a
 * nullable Numar and SimbolGestiune, the same shape as HeadersTransferuriRequest.
 */
using System;
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;

namespace RenteRio.WinMENTOR.API.Models.Intrari.Requests
{
    [global::System.Runtime.Serialization.DataContract]
    public class HeadersNoteDePredareRequest : FirmaRequest
    {
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime From { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime To { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Serie { get; set; }

        /// <summary>
        /// Nullable, so a missing number stays null rather than becoming zero.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int? Numar { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SimbolGestiune { get; set; }
    }
}
