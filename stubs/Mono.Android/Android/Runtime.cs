// Stand-in for Android.Runtime.AndroidEnvironment, RaiseThrowableEventArgs and ResourceIdManager
// (Mono.Android): an exception escaping code run by the main-thread loop is offered to
// UnhandledExceptionRaiser before it ends the process, as on Android.
using System;

namespace Android.Runtime
{
    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception e) { Exception = e; }

        public Exception Exception { get; }

        public bool Handled { get; set; }
    }

    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        /// <summary>True when a handler marked the exception handled, so the loop goes on.</summary>
        internal static bool RaiseThrowable(Exception e)
        {
            var handlers = UnhandledExceptionRaiser;
            if (handlers == null)
                return false;
            var args = new RaiseThrowableEventArgs(e);
            foreach (EventHandler<RaiseThrowableEventArgs> h in handlers.GetInvocationList())
                h(null, args);
            return args.Handled;
        }
    }

    /// <summary>Resource ids are fixed when the designer classes are compiled; nothing to update.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
