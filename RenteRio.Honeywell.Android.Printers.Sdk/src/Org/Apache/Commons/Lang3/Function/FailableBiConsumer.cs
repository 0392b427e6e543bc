/*
 * Exposes the Java FailableBiConsumer type to .NET code over JNI. The abstract FailableBiConsumer
 * class offers only the static Nop call, which asks the Java side for its nop instance and wraps
 * the returned reference as an IFailableBiConsumer. IFailableBiConsumerInvoker wraps an existing
 * Java object handle. Its constructor checks the object's type and keeps a global reference to its
 * runtime class, Accept looks up the Java accept method on that class once and forwards both
 * arguments, and Dispose frees the class reference. The static handler pair works in the other
 * direction, turning a call that arrives from Java into a call on the managed object.
 */
using System;
using Android.Runtime;

namespace Org.Apache.Commons.Lang3.Function
{

	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.commons.lang3.function']/class[@name='FailableBiConsumer']"
	[global::Android.Runtime.Register ("org/apache/commons/lang3/function/FailableBiConsumer", DoNotGenerateAcw=true)]
	public abstract class FailableBiConsumer : global::Java.Lang.Object {

		/// <summary>
		/// Internal, so code outside this assembly cannot derive from the class; being abstract, it
		/// is never created directly, and its static members are the only entry points.
		/// </summary>
		internal FailableBiConsumer ()
		{
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/class[@name='FailableBiConsumer']/method[@name='nop' and count(parameter)=0]"
		[global::Android.Runtime.Register ("nop", "()Lorg/apache/commons/lang3/function/FailableBiConsumer;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T","U","E extends java.lang.Throwable"})]
		public unsafe static global::Org.Apache.Commons.Lang3.Function.IFailableBiConsumer Nop ()
		{
			try {
				// Calls the static Java method by its name and JNI signature through _members; the
				// argument list is null because nop takes no parameters.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("nop.()Lorg/apache/commons/lang3/function/FailableBiConsumer;", null);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// becomes responsible for releasing it, so the reference is not freed here.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableBiConsumer> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type; Nop resolves its static method against
		/// it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/function/FailableBiConsumer", typeof (FailableBiConsumer));
	}

	/// <summary>
	/// Marked obsolete with the error flag set, so any source that names this type fails to
	/// compile; the private constructor also leaves no way to create it.
	/// </summary>
	[global::Android.Runtime.Register ("org/apache/commons/lang3/function/FailableBiConsumer", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'FailableBiConsumer' type. This type will be removed in a future release.", true)]
	public abstract class FailableBiConsumerConsts : global::Org.Apache.Commons.Lang3.Function.FailableBiConsumer {
		private FailableBiConsumerConsts ()
		{
		}
	}

	/// <summary>
	/// Wraps a Java object handle that implements FailableBiConsumer so managed code can call it
	/// through the IFailableBiConsumer interface.
	/// </summary>
	[global::Android.Runtime.Register ("org/apache/commons/lang3/function/FailableBiConsumer", DoNotGenerateAcw=true)]
	internal class IFailableBiConsumerInvoker : global::Java.Lang.Object, IFailableBiConsumer {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, set in the constructor and
		/// released in Dispose; Accept looks up its method ID on it, so it must be non-zero
		/// whenever Accept runs.
		/// </summary>
		nint class_ref;

		/// <summary>
		/// Handle of the declared Java type, not of the object's own class; Validate tests
		/// instances against it.
		/// </summary>
		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Member lookups on this wrapper go through the invoker's own peer members, bound to
			// the FailableBiConsumer class name.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			// Reports the object's runtime class, held in class_ref, to the Java.Lang.Object base.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed object for a Java handle; transfer decides whether the returned
		/// wrapper takes over the handle.
		/// </summary>
		public static global::Org.Apache.Commons.Lang3.Function.IFailableBiConsumer? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableBiConsumer> (handle, transfer);
		}

		static nint Validate (nint handle)
		{
			// Runs inside the constructor's base call, before any base setup, so a handle of the
			// wrong Java type fails with an InvalidCastException naming its actual class, and no
			// wrapper is built around it.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'org.apache.commons.lang3.function.FailableBiConsumer'.");
			} else {
				return handle;
			}
		}

		protected override void Dispose (bool disposing)
		{
			// The check, together with the reset to zero below, makes a second Dispose skip the
			// delete, so the global reference is freed at most once.
			if (this.class_ref != IntPtr.Zero) {
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			}
			this.class_ref = IntPtr.Zero;
			// Base cleanup runs last, after the class reference is gone.
			base.Dispose (disposing);
		}


		public IFailableBiConsumerInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global one so Accept can use it later, and the local copy
			// is deleted at once so the local reference table does not fill up.
			global::System.IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed accept path; built on first request and reused
		/// afterward.
		/// </summary>
		static Delegate? cb_accept_Ljava_lang_Object_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetAccept_Ljava_lang_Object_Ljava_lang_Object_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_Accept as a _JniMarshal_PPLL_V delegate so
			// native code can call it.
			if (cb_accept_Ljava_lang_Object_Ljava_lang_Object_ == null)
				cb_accept_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Accept_Ljava_lang_Object_Ljava_lang_Object_);
			return cb_accept_Ljava_lang_Object_Ljava_lang_Object_;
		}

		static void n_Accept_Ljava_lang_Object_Ljava_lang_Object_ (nint jnienv, nint native__this, nint native_p0, nint native_p1)
		{
			// All three handles belong to the Java caller, so DoNotTransfer looks up or creates
			// the managed objects without taking ownership of the references.
			global::Org.Apache.Commons.Lang3.Function.IFailableBiConsumer __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableBiConsumer> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the managed implementation of Accept; nothing is returned to Java.
			__this.Accept (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for accept, resolved on the first call and reused; it is kept per instance
		/// because it comes from this object's own class_ref.
		/// </summary>
		IntPtr id_accept_Ljava_lang_Object_Ljava_lang_Object_;
		public unsafe void Accept (global::Java.Lang.Object? p0, global::Java.Lang.Object? p1)
		{
			if (id_accept_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
				id_accept_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "accept", "(Ljava/lang/Object;Ljava/lang/Object;)V");
			// Each argument becomes a local JNI reference that this method owns and deletes after
			// the call.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			// Two JValue slots on the stack hold the arguments in the order of the Java signature.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// Calls accept on the wrapped Java object; the local references are released only
			// after it returns, because Java reads them during the call.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_accept_Ljava_lang_Object_Ljava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/function/FailableBiConsumer", typeof (IFailableBiConsumerInvoker));
	}
}
