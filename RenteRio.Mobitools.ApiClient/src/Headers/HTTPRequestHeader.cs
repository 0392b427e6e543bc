/*
 * Builds the custom header values for an API request: database connection id, device id, optional
 * user id, a UTC tick timestamp, a random request GUID and an XAuth SHA-256 signature over them.
 * Headers builds a new dictionary on every read and recomputes XAuth from the current property
 * values, so changing a settable property after construction also changes the signature. The
 * password-and-salt hash enters the signature only when UserId has a value.
 */
namespace RenteRio.Mobitools.ApiClient.Headers
{
    using RenteRio.Encryption;
    using System;
    using System.Collections.Generic;

    public class HTTPRequestHeader
    {
        #region "Members"

        private const string databaseConnectionId = "DatabaseConnectionId";
        private const string deviceIdKey = "DeviceId";
        private const string userIdKey = "UserId";
        private const string timestampKey = "Timestamp";
        private const string xAuthKey = "XAuth";
        private const string requestIdentifier = "RequestIdentifier";

        private string _password;
        private string _salt;

        /// <summary>
        /// Values can be null: UserId?.ToString() gives null when no user id is set, and the
        /// shorter constructors leave DatabaseConnectionId or DeviceId unset.
        /// </summary>
        public Dictionary<string, string> Headers
        {
            get
            {
                var headers = new Dictionary<string, string>()
                {
                    { HTTPRequestHeader.databaseConnectionId, this.DatabaseConnectionId },
                    { HTTPRequestHeader.deviceIdKey, this.DeviceId },
                    { HTTPRequestHeader.userIdKey, this.UserId?.ToString() },
                    { HTTPRequestHeader.timestampKey, this.Timestamp.ToString() },
                    { HTTPRequestHeader.requestIdentifier, this.RequestIdentifier.ToString() },
                    { HTTPRequestHeader.xAuthKey,  this.XAuth },
                };
                return headers;
            }
        }

        public string DatabaseConnectionId { get; set; }

        public string DeviceId { get; set; }

        public int? UserId { get; set; }

        public long Timestamp { get; private set; }

        /// <summary>
        /// Null parts interpolate as empty text, so with no user id the signed string is DeviceId,
        /// DatabaseConnectionId, Timestamp and RequestIdentifier run together.
        /// </summary>
        public string XAuth
        {
            get
            {
                var UserPasswordHash = (string)null;
                if (this.UserId.HasValue)
                    UserPasswordHash = Sha256.GetHash($"{this.UserId}#!{_password}!#{_salt}");

                return Sha256.GetHash($"{this.DeviceId}{this.DatabaseConnectionId}{this.UserId}{UserPasswordHash}{this.Timestamp}{this.RequestIdentifier}");
            }
        }

        /// <summary>
        /// Generated once per instance, so each header object signs its own identifier.
        /// </summary>
        public Guid RequestIdentifier { get; private set; } = Guid.NewGuid();

        #endregion "Members"

        public HTTPRequestHeader(string databaseConnectionId, string deviceID, int? userID, string password, string salt)
        {
            this.DatabaseConnectionId = databaseConnectionId;
            this.DeviceId = deviceID;
            this.UserId = userID;
            // Ticks count 100-nanosecond intervals and record construction time, not the time
            // Headers is read.
            this.Timestamp = DateTime.UtcNow.Ticks;
            _password = password;
            _salt = salt;
        }

        public HTTPRequestHeader(string databaseConnectionId, string deviceID)
        {
            this.DatabaseConnectionId = databaseConnectionId;
            this.DeviceId = deviceID;
            this.Timestamp = DateTime.UtcNow.Ticks;
        }

        public HTTPRequestHeader(string deviceID)
        {
            this.DeviceId = deviceID;
            this.Timestamp = DateTime.UtcNow.Ticks;
        }
    }
}
