/*
 * Extends FirmaRequest with a From and To date pair, an optional Serie, an optional Numar and a
 * SimbolGestiune text.
 */
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Requests
{
    [DataContract]
    public class HeadersBonuriDeConsumRequest : FirmaRequest
    {
        #region properties
        [DataMember]
        public DateTime From { get; set; }
        [DataMember]
        public DateTime To { get; set; }
        [DataMember]
        public string Serie { get; set; }
        /// <summary>
        /// Declared as int?, so null stays distinct from 0, while From and To always carry a date.
        /// </summary>
        [DataMember]
        public int? Numar { get; set; }
        [DataMember]
        public string SimbolGestiune { get; set; }
        #endregion
    }
}
