/*
 * Serializable per-firm settings for a user. The three integer members are nullable, so an absent
 * value stays null instead of becoming zero.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Security
{
    [DataContract]
    public class UserFirmaConfig
    {
        [DataMember]
        public int? ExternalCode { get; set; }
        [DataMember]
        public int? Marca { get; set; }
        [DataMember]
        public string TreasuryName { get; set; }
        [DataMember]
        public int? CodChitantier { get; set; }
    }
}
