#region using
using System.Runtime.Serialization;
#endregion

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Requests
{
    /// <summary>
    /// Saves one line into the document with IdDocument.
    /// </summary>
    [DataContract]
    public class SaveOutDocumentLineRequest
    {
        #region Properties
        [DataMember]
        public int IdDocument { get; set; }
        [DataMember]
        public OutDocumentLineContract Item { get; set; }
        /// <summary>
        /// True sets the line's quantity to Item.Quantity; false adds Item.Quantity to it.
        /// </summary>
        [DataMember]
        public bool QuantityOverwrite { get; set; }
        #endregion
    }
}
