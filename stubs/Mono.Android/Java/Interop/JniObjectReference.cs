// Stand-in for Java.Interop.JniObjectReference (Java.Interop runtime): a reference to a Java-side
// value, named by a handle of the in-memory JNI table (JniHandleTable).
using System;

namespace Java.Interop
{
	public struct JniObjectReference
	{
		public IntPtr Handle { get; }

		public bool IsValid => Handle != IntPtr.Zero;

		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}
	}
}
