/*
 * Request to save a transfer for the firm described by FirmaRequest. It holds the header data
 * (document date, optional delivery date, receiving and source gestiune symbols, destination
 * accounting type and notes), followed by the SaveTransferItem lines to move.
 */
using System;
using System.Collections.Generic;
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
using RenteRio.WinMENTOR.Sdk.Models.Interne.Transferuri;

namespace RenteRio.WinMENTOR.API.Models.Interne.Requests
{
    public class AddTransferRequest : FirmaRequest
    {
        /// <summary>
        /// Document date. As a non-nullable DateTime it defaults to DateTime.MinValue if the client
        /// omits it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime Data { get; set; }

        /// <summary>
        /// Nullable, unlike Data, so a request can leave the delivery date unset while the document
        /// date always carries a value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime? DataLivr { get; set; }

        /// <summary>
        /// Gestiunea de receptie
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SimbolGestiuneReceptie { get; set; }

        /// <summary>
        /// Gestiunea de provenienta (THIS)
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SimbolGestiuneComanda { get; set; }

        /// <summary>
        /// Tip Contabil Destinatie
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TipContabilDestinatie { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Observatii { get; set; }

        /// <summary>
        /// Articolele
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public List<SaveTransferItem> Items { get; set; }
    }
}
