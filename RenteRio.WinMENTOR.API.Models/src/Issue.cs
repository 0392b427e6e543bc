/*
 * Holds one serializable text message in Info. The parameterless constructor lets a serializer
 * create the object and fill Info afterwards.
 */
namespace RenteRio.WinMENTOR.API.Models
{
    using global::System.Runtime.Serialization;

    [DataContract]
    public class Issue
    {
        [DataMember]
        public string Info { get; set; }

        public Issue(string info)
        {
            this.Info = info;
        }

        public Issue()
        {
        }
    }
}
