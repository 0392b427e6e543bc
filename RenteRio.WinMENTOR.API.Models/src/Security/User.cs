/*
 * Carries one user account as a data contract: identity, names, an image, group membership and
 * flags. Every property is a DataMember, so the full record, image bytes included, goes over the
 * wire.
 */
namespace RenteRio.WinMENTOR.API.Models.Security
{
    using global::System.Runtime.Serialization;

    [DataContract]
    public class User
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public string UserID { get; set; }
        [DataMember]
        public string FirstName { get; set; }
        [DataMember]
        public string LastName { get; set; }
        /// <summary>
        /// Raw image bytes that are serialized with the rest of the record. A null array is allowed
        /// by the type.
        /// </summary>
        [DataMember]
        public byte[] Img { get; set; }
        [DataMember]
        public int FKeyUserGroup { get; set; }
        [DataMember]
        public string UserGroupName { get; set; }
        [DataMember]
        public bool Deleted { get; set; }
        [DataMember]
        public bool HasPassword { get; set; }

        /// <summary>
        /// userGroupName comes before fkeyUserGroup here, while the properties declare the key
        /// first. Positional callers should check which one they pass, though the compiler will
        /// catch a swap of these two because one is a string and the other an int.
        /// </summary>
        public User(int id, string userID, string firstName, string lastName, byte[] img, string userGroupName, int fkeyUserGroup, bool deleted, bool hasPassword)
        {
            this.ID = id;
            this.UserID = userID;
            this.FirstName = firstName;
            this.LastName = lastName;
            this.UserGroupName = userGroupName;
            this.Img = img;
            this.FKeyUserGroup = fkeyUserGroup;
            this.Deleted = deleted;
            this.HasPassword = hasPassword;
        }

        public User()
        {

        }
    }
}
