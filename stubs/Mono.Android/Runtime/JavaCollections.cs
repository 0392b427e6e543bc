// Stand-in for Android.Runtime.JavaList<T> and JavaCollection (Mono.Android runtime): a managed
// collection handed to Java becomes an in-memory Java list holding a copy of its items, and a Java
// list comes back as a managed copy.
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class JavaList<T> : Java.Lang.Object
	{
		protected JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public static IntPtr ToLocalJniHandle (IList<T> items) => JavaCollection.ToLocalJniHandle ((ICollection) (items == null ? null : new List<T> (items)));

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var items = JniHandleTable.Target (handle) as IEnumerable;
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JniHandleTable.Delete (handle);
			if (items == null)
				return null;
			var list = new List<T> ();
			foreach (var item in items)
				list.Add ((T) item);
			return list;
		}
	}

	public static class JavaCollection
	{
		public static IntPtr ToLocalJniHandle (ICollection items)
		{
			if (items == null)
				return IntPtr.Zero;
			var copy = new List<object> ();
			foreach (var item in items)
				copy.Add (item);
			return JniHandleTable.NewRef (copy);
		}
	}
}
