/*
 * Bundles a company code, subunit code, document date and number with a list of EdiLine entries
 * into one serialized parameter. Unlike the request types nearby, it does not derive from
 * FirmaRequest and declares its own CodFirma and CodSubunitate.
 */
#region using
using RenteRio.WinMENTOR.Sdk.Models.EDI;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
#endregion

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Params
{
    [DataContract]
    public class EdiAvizeLinesParam
    {
        #region Properties
        [DataMember]
        public int CodFirma { get; set; }
        [DataMember]
        public int CodSubunitate { get; set; }
        [DataMember]
        public DateTime DocumentDate { get; set; }
        [DataMember]
        public int DocumentNumber { get; set; }
        [DataMember]
        public List<EdiLine> Lines { get; set; }
        #endregion

        #region constructors
        public EdiAvizeLinesParam() : base() { }
        /// <summary>
        /// Copies each argument into its property one for one; lines is kept by reference, so later
        /// changes to that list show here too.
        /// </summary>
        public EdiAvizeLinesParam(int codFirma, int codSubunitate, DateTime documentDate, int documentNumber, List<EdiLine> lines)
        {
            this.CodFirma = codFirma;
            this.CodSubunitate = codSubunitate;
            this.DocumentDate = documentDate;
            this.DocumentNumber = documentNumber;
            this.Lines = lines;
        }

        #endregion
    }
}
