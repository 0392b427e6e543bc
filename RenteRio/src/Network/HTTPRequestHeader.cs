/*
 * Builds the six authentication headers a client sends with a request. Timestamp and
 * RequestIdentifier are fixed when the object is created, and XAuth is recomputed from them and
 * the other properties on every read, using the same concatenation that
 * BaseAuthVerification.Verify checks. The server rejects an XAuth it has already seen, so each
 * request needs a new instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace RenteRio.Network {
   public class HTTPRequestHeader {

      const string databaseConnectionId = "DatabaseConnectionId";
      const string deviceIdKey = "DeviceId";
      const string userIdKey = "UserId";
      const string timestampKey = "Timestamp";
      const string xAuthKey = "XAuth";
      const string requestIdentifier = "RequestIdentifier";

      string _password;
      string _salt;

      public Dictionary<string, string> Headers {
         get {
            var ret = new Dictionary<string, string>();
            ret.Add(databaseConnectionId, DatabaseConnectionId);
            ret.Add(deviceIdKey, DeviceId);
            ret.Add(userIdKey, UserId?.ToString());
            ret.Add(timestampKey, Timestamp.ToString());
            ret.Add(requestIdentifier, RequestIdentifier.ToString());
            ret.Add(xAuthKey, XAuth);
            return ret;
         }
      }

      public string DatabaseConnectionId { get; set; }
      public string DeviceId { get; set; }
      public Int32? UserId { get; set; }
      public long Timestamp { get; private set; }

      public string XAuth {
         get {
            // The password digest is added only when a user is set. Otherwise it stays null and
            // adds nothing to the hashed string, matching the server's empty default.
            string passwordDigest = null;
            if (UserId != null)
               passwordDigest = Encryption.Sha256.GetHash($"{UserId}#!{_password}!#{_salt}");

            var xAuth = Encryption.Sha256.GetHash($"{DeviceId}{DatabaseConnectionId}{UserId}{passwordDigest}{Timestamp}{RequestIdentifier}");
            Debug.WriteLine($" **************** {xAuth} ***********************");
            return xAuth;
         }
      }

      public Guid RequestIdentifier { get; private set; } = Guid.NewGuid();

      public HTTPRequestHeader(string databaseConnectionId, string deviceID, int? userID, string password, string salt) {
         DatabaseConnectionId = databaseConnectionId;
         DeviceId = deviceID;
         UserId = userID;
         Timestamp = DateTime.UtcNow.Ticks;
         _password = password;
         _salt = salt;
      }

      public HTTPRequestHeader(string databaseConnectionId, string deviceID) {
         DatabaseConnectionId = databaseConnectionId;
         DeviceId = deviceID;
         Timestamp = DateTime.UtcNow.Ticks;
      }
      /// <summary>
      /// Leaves DatabaseConnectionId and UserId null, so neither adds anything to the hash and the
      /// header dictionary carries null values for both.
      /// </summary>
      public HTTPRequestHeader(string deviceID) {
         DeviceId = deviceID;
         Timestamp = DateTime.UtcNow.Ticks;
      }

   }
}
