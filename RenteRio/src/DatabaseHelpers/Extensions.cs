using System;
using System.Data;
using System.Globalization;

namespace RenteRio.DatabaseHelpers {
   public static class Extensions {
      /// <summary>
      /// The text made safe inside a SQL string literal: each single quote doubled. Null stays null
      /// (an inventory line may have no article, account or warehouse name), an empty literal.
      /// </summary>
      public static string FormatForSQL(this string text) {
         return text?.Replace("'", "''");
      }

      /// <summary>
      /// The value of the named column converted to T (SQLite gives integers as long and dates
      /// and GUIDs as text); defaultValue when the column is NULL.
      /// </summary>
      public static T GetValueOrDefault<T>(this IDataRecord record, string name, T defaultValue = default(T)) {
         var value = record.GetValue(record.GetOrdinal(name));
         if (value == null || value is DBNull)
            return defaultValue;
         var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
         if (type == typeof(Guid))
            return (T)(object)Guid.Parse(value.ToString());
         if (type == typeof(DateTime) && value is string s)
            return (T)(object)DateTime.Parse(s, CultureInfo.InvariantCulture);
         return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
      }
   }
}
