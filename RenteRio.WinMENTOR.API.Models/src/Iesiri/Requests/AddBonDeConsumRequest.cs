/*
 * Carries DataDocument, a TipConsum value, SimbolGestiuneConsum, an optional DataLivr, Observatii
 * and a list of SaveBonConsumItem lines, on top of the FirmaRequest fields.
 */
#region using
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Models.Iesiri.BonuriDeConsum;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
#endregion

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Requests
{
    [DataContract]
    public class AddBonDeConsumRequest : FirmaRequest
    {
        #region Properties
        [DataMember]
        public DateTime DataDocument { get; set; }
        [DataMember]
        public TipConsumEnum TipConsum { get; set; }
        [DataMember]
        public string SimbolGestiuneConsum { get; set; }
        /// <summary>
        /// Nullable, so a request may leave it unset, while DataDocument is a plain DateTime and
        /// holds DateTime.MinValue when not filled.
        /// </summary>
        [DataMember]
        public DateTime? DataLivr { get; set; }
        [DataMember]
        public string Observatii { get; set; }
        [DataMember]
        public List<SaveBonConsumItem> Items { get; set; }

        #endregion
    }
}
