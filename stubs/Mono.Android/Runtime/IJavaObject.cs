// Stand-in for Android.Runtime.IJavaObject (Mono.Android runtime): a managed peer with the handle of
// its in-memory Java object.
using System;

namespace Android.Runtime
{
	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}
}
