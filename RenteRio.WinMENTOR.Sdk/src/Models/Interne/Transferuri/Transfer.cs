/*
 * Extends the TransferHeader fields with the transfer's lines as a list of TransferItem, which is
 * null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.Interne.Transferuri
{
    [DataContract]
    public class Transfer : TransferHeader
    {
        [DataMember]
        public List<TransferItem> Items { get; set; }
    }
}
