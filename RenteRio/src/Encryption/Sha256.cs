using System.Security.Cryptography;
using System.Text;

namespace RenteRio.Encryption {
   public static class Sha256 {
      /// <summary>
      /// SHA-256 of the UTF-8 text, as 64 lowercase hex digits.
      /// </summary>
      public static string GetHash(string text) {
         using (var sha = SHA256.Create()) {
            var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
            var sb = new StringBuilder(hash.Length * 2);
            foreach (var b in hash)
               sb.Append(b.ToString("x2"));
            return sb.ToString();
         }
      }
   }
}
