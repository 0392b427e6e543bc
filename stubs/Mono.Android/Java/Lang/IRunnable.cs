// Stand-in for Java.Lang.IRunnable (Mono.Android runtime): the binding of java.lang.Runnable, named
// by the bindings as a return type only.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Runnable")]
	public interface IRunnable : IJavaObject, IJavaPeerable
	{
	}
}
