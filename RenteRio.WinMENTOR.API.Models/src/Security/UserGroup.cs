/*
 * Serializable user groups. UserGroupPermissions inherits ID, Name and Deleted from UserGroup and
 * adds an array of per-permission flags. Its full constructor hands the three base values to the
 * UserGroup constructor before it stores the array.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Security
{
    [DataContract]
    public class UserGroupPermissions: UserGroup
    {
        /// <summary>
        /// Each entry pairs a permission id with whether the group has that permission.
        /// </summary>
        public class GroupPermissions
        {
            [DataMember]
            public int IdPermission { get; set; }
            [DataMember]
            public bool HasPermission { get; set; }
        }

        [DataMember]
        public GroupPermissions[] Permissions { get; set; }

        public UserGroupPermissions(int id, string name, bool deleted, GroupPermissions[] permissions): base(id, name, deleted)
        {
            Permissions = permissions;
        }

        public UserGroupPermissions() { }
    }

    [DataContract]
    public class UserGroup
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public bool Deleted { get; set; }

        public UserGroup(int id, string name, bool deleted)
        {
            ID = id;
            Name = name;
            Deleted = deleted;
        }

        public UserGroup() { }
    }
}
