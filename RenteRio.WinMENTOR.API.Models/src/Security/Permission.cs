/*
 * Describes one permission entry as a data contract, and a parent key lets entries nest. Every
 * property is a DataMember, so all seven travel when the object is serialized.
 */
namespace RenteRio.WinMENTOR.API.Models.Security
{
    using global::System.Runtime.Serialization;

    [DataContract]
    public class Permission
    {
        [DataMember]
        public int ID_Permission { get; set; }
        [DataMember]
        public int? FkeyParentPermission { get; set; }
        [DataMember]
        public bool IsPermission { get; set; }
        [DataMember]
        public string PermissionName { get; set; }
        [DataMember]
        public string DescPermission { get; set; }
        [DataMember]
        public bool? DefaultValue { get; set; }
        [DataMember]
        public int Position { get; set; }

        /// <summary>
        /// The parameter order is not the property order: isPermission comes third, before
        /// permissionName. Positional callers must follow this signature, or two values can swap
        /// without any compile error.
        /// </summary>
        public Permission(int idPermission, int? fkeyParentPermission, bool isPermission, string permissionName, string descPermission, bool? defaultValue, int position)
        {
            this.ID_Permission = idPermission;
            this.IsPermission = isPermission;
            this.FkeyParentPermission = fkeyParentPermission;
            this.PermissionName = permissionName;
            this.DescPermission = descPermission;
            this.DefaultValue = defaultValue;
            this.Position = position;
        }

        public Permission()
        {

        }
    }
}
