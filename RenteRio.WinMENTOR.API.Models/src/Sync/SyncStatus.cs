/*
 * A serializable snapshot of sync state. It holds a status kind, a message, an optional last sync
 * time, and a list of issues that is null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Sync
{
    [DataContract]
    public class SyncStatus
    {
        /// <summary>
        /// Stopped is the first member and has value 0, so a newly constructed SyncStatus reports
        /// Stopped until Status is set.
        /// </summary>
        public enum StatusType { Stopped, Running, Error, Pending };

        [DataMember]
        public StatusType Status { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }

        [DataMember]
        public DateTime? LastDataSync { get; set; }

        [DataMember]
        public List<Issue> Issues { get; set; }
    }
}
