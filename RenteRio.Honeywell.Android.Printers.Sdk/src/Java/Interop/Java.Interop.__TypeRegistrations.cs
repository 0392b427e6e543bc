/*
 * Passes the runtime type manager an empty set of package mappings, and resolves a mapped Java
 * type name to a managed Type.
 */
using System;
using Java.Interop;

namespace Java.Interop {
	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
					new string[]{
					},
					new global::System.Converter<string, global::System.Type> [] {
					}
				);
		}

		static Type? Lookup (string[] mappings, string javaType)
		{
			string? t;
		
			t = TypeManager.LookupTypeMapping (mappings, javaType);

			if (t == null)
				return null;
		
			// Null when the mapped name matches no loadable type.
			return Type.GetType (t);
		}
	}
}
