/*
 * A serializable pairing of a connection identifier with its name. The two-argument constructor
 * sets both fields, and the empty constructor leaves both null until they are assigned.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models
{
    [DataContract]
    public class DatabaseConnection
    {
        [DataMember]
        public string ConnectionIdentifier;

        [DataMember]
        public string ConnectionName;

        public DatabaseConnection(string connectionIdentifier, string connectionName)
        {
            ConnectionIdentifier = connectionIdentifier;
            ConnectionName = connectionName;
        }

        public DatabaseConnection() { }
    }
}
