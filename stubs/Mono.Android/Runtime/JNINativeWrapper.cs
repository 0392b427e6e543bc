// Stand-in for Android.Runtime.JNINativeWrapper (Mono.Android runtime): wraps a callback that Java
// would call; with no VM here, the delegate is handed back as it is.
using System;

namespace Android.Runtime
{
	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg ?? throw new ArgumentNullException (nameof (dlg));
		}
	}
}
