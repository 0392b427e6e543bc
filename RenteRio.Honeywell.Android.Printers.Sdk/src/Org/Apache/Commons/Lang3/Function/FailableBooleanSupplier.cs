/*
 * Wraps a Java FailableBooleanSupplier object so .NET code can read its boolean result over JNI,
 * and in turn lets Java call a managed implementation. The invoker checks the handle's Java type
 * in its constructor, keeps a global reference to the object's runtime class for method lookup,
 * and frees that reference in Dispose. Reading AsBoolean calls the Java getAsBoolean method, which
 * takes no arguments.
 */
using System;
using Android.Runtime;

namespace Org.Apache.Commons.Lang3.Function
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableBooleanSupplier']"
	[global::Android.Runtime.Register ("org/apache/commons/lang3/function/FailableBooleanSupplier", DoNotGenerateAcw=true)]
	internal class IFailableBooleanSupplierInvoker : global::Java.Lang.Object, global::Org.Apache.Commons.Lang3.Function.IFailableBooleanSupplier {
		/// <summary>
		/// Global reference to the wrapped object's class; AsBoolean needs it, and Dispose releases
		/// it.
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

		public static global::Org.Apache.Commons.Lang3.Function.IFailableBooleanSupplier? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableBooleanSupplier> (handle, transfer);
		}

		static nint Validate (nint handle)
		{
			// Runs before the base constructor, so a wrongly typed handle throws an
			// InvalidCastException and is never wrapped.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'org.apache.commons.lang3.function.FailableBooleanSupplier'.");
			} else {
				return handle;
			}
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero) {
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			}
			// Reset so that a second Dispose does not delete the reference again.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}


		public IFailableBooleanSupplierInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one for later use, then freed.
			global::System.IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getAsBoolean;
#pragma warning disable 0169
		static Delegate GetGetAsBooleanHandler ()
		{
			// The delegate is created on the first request and reused after that.
			if (cb_getAsBoolean == null)
				cb_getAsBoolean = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAsBoolean);
			return cb_getAsBoolean;
		}

		static bool n_GetAsBoolean (nint jnienv, nint native__this)
		{
			global::Org.Apache.Commons.Lang3.Function.IFailableBooleanSupplier __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableBooleanSupplier> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Resolves the Java caller's object without taking ownership and returns the managed
			// AsBoolean value to Java.
			return __this.AsBoolean;
		}
#pragma warning restore 0169

		IntPtr id_getAsBoolean;
		public unsafe bool AsBoolean {
			get {
				// The method ID for getAsBoolean is resolved on class_ref at the first read; since
				// it takes no arguments, there are no local references to create or free.
				if (id_getAsBoolean == IntPtr.Zero)
					id_getAsBoolean = JNIEnv.GetMethodID (class_ref, "getAsBoolean", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getAsBoolean);
			}
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/function/FailableBooleanSupplier", typeof (IFailableBooleanSupplierInvoker));
	}
}
