/*
 * Article query parameters: CodFirma and CodSubunitate are plain ints that serialize as 0 when
 * unset, while CodArticol, CodClient, CodGestiune and the three text fields may be left null.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres
{
    [DataContract]
    public class InfoArticleParam
    {
        [DataMember]
        public int CodFirma { get; set; }
        [DataMember]
        public int? CodArticol { get; set; }
        [DataMember]
        public string Denumire { get; set; }
        [DataMember]
        public string CodIntern { get; set; }
        [DataMember]
        public string CodExtern { get; set; }
        [DataMember]
        public int CodSubunitate { get; set; }
        [DataMember]
        public int? CodClient { get; set; }

        [DataMember]
        public int? CodGestiune { get; set; }
    }
}
