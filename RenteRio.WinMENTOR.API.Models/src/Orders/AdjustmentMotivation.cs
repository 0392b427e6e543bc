/*
 * Serializable record of an id, a name and a DoPrint flag, all exposed as data members.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Orders
{
    [DataContract]
    public class AdjustmentMotivation
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool DoPrint { get; set; }
    }
}
