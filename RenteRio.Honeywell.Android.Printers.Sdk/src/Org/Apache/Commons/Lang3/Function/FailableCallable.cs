/*
 * Wraps a Java FailableCallable object so .NET code can call it over JNI, and routes Java calls
 * into a managed implementation. The invoker validates the handle's type and holds a global
 * reference to the object's runtime class while it lives. Call invokes the Java call method, which
 * takes no arguments and returns an object that is wrapped for managed use.
 */
using System;
using Android.Runtime;

namespace Org.Apache.Commons.Lang3.Function
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableCallable']"
	[global::Android.Runtime.Register ("org/apache/commons/lang3/function/FailableCallable", DoNotGenerateAcw=true)]
	internal class IFailableCallableInvoker : global::Java.Lang.Object, global::Org.Apache.Commons.Lang3.Function.IFailableCallable {
		/// <summary>
		/// Global reference to the object's runtime class, created in the constructor and freed by
		/// Dispose; Call looks up its method on it.
		/// </summary>
		nint class_ref;

		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Org.Apache.Commons.Lang3.Function.IFailableCallable? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableCallable> (handle, transfer);
		}

		static nint Validate (nint handle)
		{
			// Checked during the base constructor call, so a handle of another Java type raises an
			// InvalidCastException before it is wrapped.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'org.apache.commons.lang3.function.FailableCallable'.");
			} else {
				return handle;
			}
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero) {
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			}
			// Zeroed so that repeated Dispose calls delete the reference only once.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}


		public IFailableCallableInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference lasts only for this JNI frame, so a global copy is kept
			// and the local one deleted.
			global::System.IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_call;
#pragma warning disable 0169
		static Delegate GetCallHandler ()
		{
			// Built once, on the first request; later requests reuse the cached delegate.
			if (cb_call == null)
				cb_call = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Call);
			return cb_call;
		}

		static nint n_Call (nint jnienv, nint native__this)
		{
			global::Org.Apache.Commons.Lang3.Function.IFailableCallable __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableCallable> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The object is borrowed via DoNotTransfer, and the managed result is returned to Java
			// as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Call ());
		}
#pragma warning restore 0169

		IntPtr id_call;
		public unsafe global::Java.Lang.Object? Call ()
		{
			// Method ID for call, looked up on the first call and cached per instance.
			if (id_call == IntPtr.Zero)
				id_call = JNIEnv.GetMethodID (class_ref, "call", "()Ljava/lang/Object;");
			// After TransferLocalRef the wrapper owns the returned reference, and the result type
			// stays nullable.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_call), JniHandleOwnership.TransferLocalRef);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/function/FailableCallable", typeof (IFailableCallableInvoker));
	}
}
