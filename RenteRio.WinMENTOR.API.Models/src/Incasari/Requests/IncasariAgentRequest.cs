/*
 * Date range for a collections query; From and To are non-nullable, so an omitted value
 * deserializes as DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Incasari.Requests
{
    [DataContract]
    public class IncasariAgentRequest
    {
        [DataMember]
        public DateTime From { get; set; }

        [DataMember]
        public DateTime To { get; set; }
    }
}
