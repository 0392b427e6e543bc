// Stand-in for Android.Runtime.XAPeerMembers (Mono.Android runtime): the peer members the bindings
// are generated with (Java.Interop.JniPeerMembers of this stand-in).
using System;
using Java.Interop;

namespace Android.Runtime
{
	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType)
			: base (jniPeerTypeName, managedPeerType)
		{
		}
	}
}
