/*
 * A NotaDePredare in full: the header fields plus a serialized list of NotaDePredareItem lines.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Intrari
{
    [DataContract]
    public class NotaDePredare : NotaDePredareHeader
    {
        [DataMember]
        public List<NotaDePredareItem> Items { get; set; }
    }
}
