/*
 * Returns DatabaseConnection entries as an array. One constructor stores the given array, and
 * another leaves Connections null and forwards an error code and message to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class DatabaseConnectionsResponse : BaseResponse
    {
        [DataMember]
        public DatabaseConnection[] Connections;
        public DatabaseConnectionsResponse(DatabaseConnection[] Connections)
        {
            // The parameter has the same name as the field, so this. is needed to assign the
            // field.
            this.Connections = Connections;
        }
        public DatabaseConnectionsResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        public DatabaseConnectionsResponse() { }
    }
}
