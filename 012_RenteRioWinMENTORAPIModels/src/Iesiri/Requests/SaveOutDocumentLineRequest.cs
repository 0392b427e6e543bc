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
        #endregion
    }
}
