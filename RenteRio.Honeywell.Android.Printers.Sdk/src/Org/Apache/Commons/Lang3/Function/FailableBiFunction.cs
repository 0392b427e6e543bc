/*
 * Exposes the Java FailableBiFunction type to .NET over JNI. The abstract FailableBiFunction class
 * offers only the static Nop call, which fetches the Java nop instance and wraps it as an
 * IFailableBiFunction. IFailableBiFunctionInvoker wraps a Java object handle after checking its
 * type and keeps a global reference to the object's runtime class. It forwards Apply to the Java
 * apply method, converting both arguments to JNI handles and the result back to a managed object.
 * The static handler and n_Apply carry calls the other way, from Java into a managed
 * implementation, and Dispose frees the class reference.
 */
using System;
using Android.Runtime;

namespace Org.Apache.Commons.Lang3.Function
{

	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.commons.lang3.function']/class[@name='FailableBiFunction']"
	[global::Android.Runtime.Register ("org/apache/commons/lang3/function/FailableBiFunction", DoNotGenerateAcw=true)]
	public abstract class FailableBiFunction : global::Java.Lang.Object {

		/// <summary>
		/// Internal constructor on an abstract class: no code outside the assembly can derive from
		/// it, so it is used only through its static Nop.
		/// </summary>
		internal FailableBiFunction ()
		{
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/class[@name='FailableBiFunction']/method[@name='nop' and count(parameter)=0]"
		[global::Android.Runtime.Register ("nop", "()Lorg/apache/commons/lang3/function/FailableBiFunction;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T","U","R","E extends java.lang.Throwable"})]
		public unsafe static global::Org.Apache.Commons.Lang3.Function.IFailableBiFunction Nop ()
		{
			try {
				// Looks up and invokes the static Java method through _members, using the
				// name-and-signature string.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("nop.()Lorg/apache/commons/lang3/function/FailableBiFunction;", null);
				// The wrapper takes ownership of the returned local reference, so nothing is
				// deleted here.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableBiFunction> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Peer members for the Java class, used to resolve Nop's static call.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/function/FailableBiFunction", typeof (FailableBiFunction));
	}

	/// <summary>
	/// Obsolete with the error flag set, so naming this type is a compile error; its private
	/// constructor prevents instances.
	/// </summary>
	[global::Android.Runtime.Register ("org/apache/commons/lang3/function/FailableBiFunction", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'FailableBiFunction' type. This type will be removed in a future release.", true)]
	public abstract class FailableBiFunctionConsts : global::Org.Apache.Commons.Lang3.Function.FailableBiFunction {
		private FailableBiFunctionConsts ()
		{
		}
	}

	/// <summary>
	/// Wraps a Java object handle that implements FailableBiFunction behind the IFailableBiFunction
	/// interface.
	/// </summary>
	[global::Android.Runtime.Register ("org/apache/commons/lang3/function/FailableBiFunction", DoNotGenerateAcw=true)]
	internal class IFailableBiFunctionInvoker : global::Java.Lang.Object, IFailableBiFunction {
		/// <summary>
		/// Global reference to the wrapped object's runtime class: created in the constructor, used
		/// for method lookup and ThresholdClass, and freed in Dispose.
		/// </summary>
		nint class_ref;

		static nint java_class_ref {
			get {
				// Class handle of the declared type, taken from _members; Validate tests handles
				// against it.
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

		/// <summary>
		/// Maps a handle to its managed object; transfer states who owns the handle afterward.
		/// </summary>
		public static global::Org.Apache.Commons.Lang3.Function.IFailableBiFunction? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableBiFunction> (handle, transfer);
		}

		static nint Validate (nint handle)
		{
			// Evaluated inside the base constructor call, so a handle of another type throws
			// before the wrapper exists.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'org.apache.commons.lang3.function.FailableBiFunction'.");
			} else {
				return handle;
			}
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps repeated Dispose calls from freeing the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero) {
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			}
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}


		public IFailableBiFunctionInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is copied to a global one that outlives this call, then
			// released right away.
			global::System.IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Lazily built delegate for the Java-to-managed apply path.
		/// </summary>
		static Delegate? cb_apply_Ljava_lang_Object_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetApply_Ljava_lang_Object_Ljava_lang_Object_Handler ()
		{
			// Created on the first request; later calls return the same delegate.
			if (cb_apply_Ljava_lang_Object_Ljava_lang_Object_ == null)
				cb_apply_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Apply_Ljava_lang_Object_Ljava_lang_Object_);
			return cb_apply_Ljava_lang_Object_Ljava_lang_Object_;
		}

		static nint n_Apply_Ljava_lang_Object_Ljava_lang_Object_ (nint jnienv, nint native__this, nint native_p0, nint native_p1)
		{
			global::Org.Apache.Commons.Lang3.Function.IFailableBiFunction __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableBiFunction> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// This and both arguments are borrowed Java references (DoNotTransfer). The managed
			// result is turned into a new local reference, which is handed back to Java as the
			// return value.
			global::Java.Lang.Object __ret = __this.Apply (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for apply (two objects in, one object out), looked up on class_ref on
		/// first use.
		/// </summary>
		IntPtr id_apply_Ljava_lang_Object_Ljava_lang_Object_;
		public unsafe global::Java.Lang.Object? Apply (global::Java.Lang.Object? p0, global::Java.Lang.Object? p1)
		{
			if (id_apply_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
				id_apply_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "apply", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
			// These local references are owned here and deleted once the call has returned.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// TransferLocalRef gives the returned local reference to the wrapper, so it is not
			// deleted here, unlike the two argument references below.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_apply_Ljava_lang_Object_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/function/FailableBiFunction", typeof (IFailableBiFunctionInvoker));
	}
}
