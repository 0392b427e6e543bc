/*
 * Request to save a nota de predare for the firm from FirmaRequest. It holds the NP date, an
 * optional NIR date, the gestiune symbol, notes for both documents, and the SaveNotaDePredareItem
 * lines.
 */
using System;
using System.Collections.Generic;
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
using RenteRio.WinMENTOR.Sdk.Models.Intrari.NoteDePredare;

namespace RenteRio.WinMENTOR.API.Models.Intrari.Requests
{
    /// <summary>
    /// Both dates come in one request: Data is a non-nullable DateTime, while DataNIR is nullable
    /// and may be left unset.
    /// </summary>
    public class AddNoteDepredareRequest : FirmaRequest
    {
        /// <summary>
        /// Data NP
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime Data { get; set; }

        /// <summary>
        /// Data NIR
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime? DataNIR { get; set; }

        /// <summary>
        /// Codul gestiunii consumatoare
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GestiuneProd { get; set; }

        /// <summary>
        /// Observatii document
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Observatii { get; set; }

        /// <summary>
        /// Observatii NIR document
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ObservatiiNIR { get; set; }

        /// <summary>
        /// Item lines of the note. As a List with no initializer, it is null unless the client
        /// sends it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public List<SaveNotaDePredareItem> Items { get; set; }
    }
}
