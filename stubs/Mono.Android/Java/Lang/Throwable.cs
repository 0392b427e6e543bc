// Stand-in for Java.Lang.Throwable and the exception classes the bindings derive from (Mono.Android
// runtime): in-memory Java objects like every Java.Lang.Object peer of this stand-in (java.lang.Throwable
// extends java.lang.Object); none is thrown on the managed side.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	/// <summary>
	/// This class derives from Java.Lang.Object here, so C# code cannot throw or catch it, unlike
	/// Mono.Android, where Throwable derives from System.Exception.
	/// </summary>
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

		public override JniPeerMembers JniPeerMembers => _members;

		protected Throwable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Exception", typeof (Exception));

		public override JniPeerMembers JniPeerMembers => _members;

		protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public class RuntimeException : Exception
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/RuntimeException", typeof (RuntimeException));

		public override JniPeerMembers JniPeerMembers => _members;

		protected RuntimeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("java/lang/UnsupportedOperationException", DoNotGenerateAcw = true)]
	public class UnsupportedOperationException : RuntimeException
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/UnsupportedOperationException", typeof (UnsupportedOperationException));

		public override JniPeerMembers JniPeerMembers => _members;

		protected UnsupportedOperationException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
