// Stand-in for Java.Util.Concurrent and Java.Util.Concurrent.Locks (Mono.Android runtime): the
// bindings of java.util.concurrent's Callable, ReadWriteLock and StampedLock, named by the bindings
// as parameter and return types.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Util.Concurrent
{
	[Register ("java/util/concurrent/Callable")]
	public interface ICallable : IJavaObject, IJavaPeerable
	{
	}
}

namespace Java.Util.Concurrent.Locks
{
	[Register ("java/util/concurrent/locks/ReadWriteLock")]
	public interface IReadWriteLock : IJavaObject, IJavaPeerable
	{
	}

	[Register ("java/util/concurrent/locks/StampedLock", DoNotGenerateAcw = true)]
	public class StampedLock : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/util/concurrent/locks/StampedLock", typeof (StampedLock));

		public override JniPeerMembers JniPeerMembers => _members;

		protected StampedLock (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
