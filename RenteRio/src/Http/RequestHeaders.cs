using System.Collections.Generic;

namespace RenteRio.Http {
   /// <summary>
   /// Headers sent with one call, by name.
   /// </summary>
   public class RequestHeaders : Dictionary<string, string> {
   }
}
