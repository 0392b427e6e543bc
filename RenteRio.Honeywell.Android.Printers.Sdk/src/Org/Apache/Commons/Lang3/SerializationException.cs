/*
 * Wraps a Java runtime exception class as a .NET type so managed code can create, throw and catch
 * it through JNI. Every public constructor first chains to the base with a zero handle. Unless a
 * handle is already set, it then starts the Java instance with the matching JNI constructor
 * signature, takes ownership of the returned local reference, and finishes creation. The static
 * _members table, keyed by the Java class name, supplies the class reference, threshold values and
 * constructor calls for all instances.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Commons.Lang3
{
    [Register("org/apache/commons/lang3/SerializationException", DoNotGenerateAcw = true)]
    public class SerializationException : Java.Lang.RuntimeException
    {
        /// <summary>
        /// Raw JNI handle of the Java class, read from the shared member table rather than looked
        /// up again.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this wrapper takes over the
        /// reference or leaves it with the caller.
        /// </summary>
        protected SerializationException(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe SerializationException()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";

            // A non-zero handle here means a peer is already attached, so a second Java instance
            // must not be started.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
                // TransferLocalRef lets the wrapper own and release the local reference from
                // StartCreateInstance; FinishCreateInstance must follow, with the same signature,
                // to complete construction for this peer.
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, null);
            }
            finally
            {
            }
        }

        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe SerializationException(string msg)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/String;)V";

            if (Handle != IntPtr.Zero)
                return;

            // The managed string is copied into a Java string local reference, which the finally
            // block deletes even if construction throws.
            IntPtr nativeMsg = JNIEnv.NewString(msg);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeMsg);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeMsg);
            }
        }

        [Register(".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public unsafe SerializationException(string msg, Java.Lang.Throwable cause)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/String;Ljava/lang/Throwable;)V";

            if (Handle != IntPtr.Zero)
                return;

            IntPtr nativeMsg = JNIEnv.NewString(msg);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeMsg);
                // A null cause is passed as a zero reference, so the Java side receives null.
                args[1] = new JniArgumentValue(cause == null ? IntPtr.Zero : cause.Handle);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeMsg);
                // Keeps the cause wrapper reachable until the JNI calls return, so its handle in
                // args cannot be released by garbage collection mid-call.
                GC.KeepAlive(cause);
            }
        }

        [Register(".ctor", "(Ljava/lang/Throwable;)V", "")]
        public unsafe SerializationException(Java.Lang.Throwable cause)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/Throwable;)V";

            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(cause == null ? IntPtr.Zero : cause.Handle);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                GC.KeepAlive(cause);
            }
        }

        /// <summary>
        /// Binds the Java class name to this managed type; every handle and constructor call above
        /// goes through this table.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("org/apache/commons/lang3/SerializationException", typeof(SerializationException));
    }
}
