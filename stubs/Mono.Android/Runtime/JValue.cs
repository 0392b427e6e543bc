// Stand-in for Android.Runtime.JValue (Mono.Android runtime): one argument of a JNIEnv call, laid out
// as a JNI jvalue. The stand-in's calls take them and do nothing with them.
using System;

namespace Android.Runtime
{
	public struct JValue
	{
		readonly IntPtr l;

		public JValue (IntPtr value) { l = value; }
	}
}
