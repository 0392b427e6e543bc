/*
 * Checks signed requests on the receiving side. AuthenticationManager holds the shared state:
 * registered device ids with their last-seen UTC time, capped at a maximum, and a history of
 * accepted XAuth values with their timestamps. A BaseAuthVerification subclass must call ReadData
 * to fill its properties from the headers before calling Verify. Verify recomputes the SHA-256
 * signature that HTTPRequestHeader builds and rejects stale or replayed requests, and unknown
 * devices too unless it is checking a registration.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace RenteRio.Network {

   public class AuthenticationManager {

      public ConcurrentDictionary<string, long> RequestsHistory = new ConcurrentDictionary<string, long>();
      public ConcurrentDictionary<string, DateTime> RegisteredDevices = new ConcurrentDictionary<string, DateTime>();

      private int _maxNumberOfDevices = 0;

      public AuthenticationManager(int maxNumberOfDevices) {
         _maxNumberOfDevices = maxNumberOfDevices;
      }

      /// <summary>
      /// A known id gets a fresh last-seen time and true. A new id is refused once Count equals the
      /// cap. Example: with a cap of 2 and two ids stored, a third id returns false, and with a cap
      /// of 0 every new id is refused.
      /// </summary>
      public bool RegisterDevice(string deviceId) {
         if (RegisteredDevices.ContainsKey(deviceId)) {
            RegisteredDevices[deviceId] = DateTime.UtcNow;
            return true;
         } else if (RegisteredDevices.Count == _maxNumberOfDevices) {
            return false;
         } else {
            return RegisteredDevices.TryAdd(deviceId, DateTime.UtcNow);
         }
      }

      public bool UnregisterDevice(string deviceId) {
         return RegisteredDevices.TryRemove(deviceId, out DateTime _);
      }

   }


   public abstract class BaseAuthVerification {

      AuthenticationManager _authenticationManage;

      public string DeviceId { get; private set; }
      public int? UserId { get; private set; }
      public string UserNickName { get; set; }
      public long Timestamp { get; private set; }
      public string DatabaseConnectionId { get; private set; }
      public string XAuth { get; private set; }
      public Guid RequestIdentifier { get; private set; }

      public BaseAuthVerification(AuthenticationManager authenticationManager) {
         _authenticationManage = authenticationManager;
      }

      protected bool ReadData(System.Net.WebHeaderCollection headers) {
         if (!headers.AllKeys.Contains("DeviceId") || !headers.AllKeys.Contains("UserId")
         || !headers.AllKeys.Contains("Timestamp") || !headers.AllKeys.Contains("DatabaseConnectionId") || !headers.AllKeys.Contains("XAuth") || !headers.AllKeys.Contains("RequestIdentifier")) {
            return false;
         }

         XAuth = headers.GetValues("XAuth").FirstOrDefault();
         // Round-tripping the ticks through DateTime leaves the value unchanged but throws for
         // ticks outside the DateTime range. Like Guid.Parse and Convert.ToInt32 below, that
         // exception is not caught here.
         Timestamp = new DateTime(Convert.ToInt64(headers.GetValues("Timestamp").FirstOrDefault())).Ticks;
         DeviceId = headers.GetValues("DeviceId").FirstOrDefault();
         RequestIdentifier = Guid.Parse(headers.GetValues("RequestIdentifier").FirstOrDefault());
         var userstr = headers.GetValues("UserId").FirstOrDefault();
         UserId = string.IsNullOrWhiteSpace(userstr) ? (int?)null : Convert.ToInt32(userstr);
         DatabaseConnectionId = headers.GetValues("DatabaseConnectionId").FirstOrDefault();
         return true;
      }

      /// <summary>
      /// Verify only tells Registration, which skips the registered-device check, apart from the
      /// other values.
      /// </summary>
      public enum VerificationType {
         Registration, DeviceId, Database, Full
      }

      /// <summary>
      /// passwordDigest defaults to empty to match the client, where a missing UserId leaves the
      /// digest null and both add nothing to the interpolated string. Example: a request stamped 61
      /// minutes ago fails the age check even with a valid hash.
      /// </summary>
      protected bool Verify(VerificationType verificationType, string passwordDigest = "") {
         if (XAuth != Encryption.Sha256.GetHash($"{DeviceId}{DatabaseConnectionId}{UserId}{passwordDigest}{Timestamp}{RequestIdentifier}")) {
            return false;
         }
         var oldestAcceptedTicks = DateTime.UtcNow.AddHours(-1).Ticks;
         if (Timestamp <= oldestAcceptedTicks) {
            return false;
         }
         if (verificationType != VerificationType.Registration) {
            if (!_authenticationManage.RegisteredDevices.ContainsKey(DeviceId))
               return false;
         }

         if (_authenticationManage.RegisteredDevices.ContainsKey(DeviceId))
            _authenticationManage.RegisteredDevices[DeviceId] = DateTime.UtcNow;
         // Entries at or older than the one-hour cutoff are pruned before the current XAuth is
         // added, so the history only covers the window in which a Timestamp is still accepted. A
         // repeat of the same XAuth inside that window fails TryAdd.
         foreach (var expiredKey in _authenticationManage.RequestsHistory.Where(r => r.Value <= oldestAcceptedTicks).Select(r => r.Key).ToArray()) {
            _authenticationManage.RequestsHistory.TryRemove(expiredKey, out _);
         }
         if (!_authenticationManage.RequestsHistory.TryAdd(XAuth, Timestamp))
            return false;

         return true;
      }

   }

}
