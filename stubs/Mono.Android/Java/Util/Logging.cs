// Stand-in for Java.Util.Logging (Mono.Android runtime): the binding of java.util.logging.Logger,
// named by the bindings as a return type.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Util.Logging
{
	[Register ("java/util/logging/Logger", DoNotGenerateAcw = true)]
	public class Logger : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/util/logging/Logger", typeof (Logger));

		public override JniPeerMembers JniPeerMembers => _members;

		protected Logger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
