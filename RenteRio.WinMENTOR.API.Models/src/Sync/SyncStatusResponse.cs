/*
 * Returns a sync status through the shared response base. One constructor fills Status on success,
 * and another passes an error code and message to the base.
 */
namespace RenteRio.WinMENTOR.API.Models.Sync
{
    using global::System.Runtime.Serialization;

    using RenteRio.WinMENTOR.API.Models.Base;

    [DataContract]
    public class SyncStatusResponse : BaseResponse
    {
        [DataMember]
        public SyncStatus Status { get; set; }

        public SyncStatusResponse()
        {
        }

        public SyncStatusResponse(SyncStatus status)
        {
            this.Status = status;
        }

        /// <summary>
        /// Status keeps its default value on this path, so callers should read the error fields
        /// before trusting Status.
        /// </summary>
        public SyncStatusResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage)
        {
        }
    }
}
