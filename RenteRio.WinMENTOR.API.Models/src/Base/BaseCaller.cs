/*
 * Holds a caller's hardware key, thread id and user id as data contract members for serialization.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Base
{
    [DataContract]
    public class BaseCaller
    {
        [DataMember] public string HWIDkey;

        [DataMember] public int ThreadID;

        /// <summary>
        /// Being readonly, UserID is set only by the three-argument constructor.
        /// </summary>
        [DataMember] public readonly int UserID;

        public BaseCaller()
        {
        }

        public BaseCaller(string hwIdKey, int threadId, int userId)
        {
            ThreadID = threadId;
            HWIDkey = hwIdKey;
            UserID = userId;
        }
    }
}
