/*
 * Exposes the Java FailableBiPredicate type to .NET over JNI. The abstract FailableBiPredicate
 * class gives four static ways to get constant predicates. The False and True properties read the
 * Java static fields FALSE and TRUE, while FalsePredicate and TruePredicate call the Java static
 * methods of the same names; each result is wrapped as an IFailableBiPredicate.
 * IFailableBiPredicateInvoker wraps a checked Java object handle, holds a global reference to its
 * runtime class, and forwards Test to the Java test method, returning its boolean result. The
 * static handler and n_Test route Java calls into a managed Test, and Dispose releases the class
 * reference.
 */
using System;
using Android.Runtime;

namespace Org.Apache.Commons.Lang3.Function
{

	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.commons.lang3.function']/class[@name='FailableBiPredicate']"
	[global::Android.Runtime.Register ("org/apache/commons/lang3/function/FailableBiPredicate", DoNotGenerateAcw=true)]
	public abstract class FailableBiPredicate : global::Java.Lang.Object {

		/// <summary>
		/// Internal constructor: outside this assembly the abstract class cannot be subclassed, so
		/// only its static members are usable.
		/// </summary>
		internal FailableBiPredicate ()
		{
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.commons.lang3.function']/class[@name='FailableBiPredicate']/field[@name='FALSE']"
		[global::Android.Runtime.Register ("FALSE")]
		public static global::Org.Apache.Commons.Lang3.Function.IFailableBiPredicate False {
			get {
				// Each read goes to the Java static field FALSE through _members and wraps the
				// returned local reference, which TransferLocalRef hands to that wrapper; no
				// managed field holds the value between reads.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableBiPredicate> (_members.StaticFields.GetObjectValue ("FALSE.Lorg/apache/commons/lang3/function/FailableBiPredicate;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.apache.commons.lang3.function']/class[@name='FailableBiPredicate']/field[@name='TRUE']"
		[global::Android.Runtime.Register ("TRUE")]
		public static global::Org.Apache.Commons.Lang3.Function.IFailableBiPredicate True {
			get {
				// Same as False but reads the TRUE field; each get makes a fresh JNI field read.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableBiPredicate> (_members.StaticFields.GetObjectValue ("TRUE.Lorg/apache/commons/lang3/function/FailableBiPredicate;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/class[@name='FailableBiPredicate']/method[@name='falsePredicate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("falsePredicate", "()Lorg/apache/commons/lang3/function/FailableBiPredicate;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T","U","E extends java.lang.Throwable"})]
		public unsafe static global::Org.Apache.Commons.Lang3.Function.IFailableBiPredicate FalsePredicate ()
		{
			try {
				// Static method call with no arguments, hence the null argument list.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("falsePredicate.()Lorg/apache/commons/lang3/function/FailableBiPredicate;", null);
				// Ownership of the returned local reference moves to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableBiPredicate> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/class[@name='FailableBiPredicate']/method[@name='truePredicate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("truePredicate", "()Lorg/apache/commons/lang3/function/FailableBiPredicate;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T","U","E extends java.lang.Throwable"})]
		public unsafe static global::Org.Apache.Commons.Lang3.Function.IFailableBiPredicate TruePredicate ()
		{
			try {
				// Mirrors FalsePredicate, calling truePredicate instead.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("truePredicate.()Lorg/apache/commons/lang3/function/FailableBiPredicate;", null);
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableBiPredicate> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Binds the Java class name to this type; every static field read and method call above
		/// resolves through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/function/FailableBiPredicate", typeof (FailableBiPredicate));
	}

	/// <summary>
	/// Obsolete with the error flag set, so referring to it fails compilation; the private
	/// constructor rules out instances.
	/// </summary>
	[global::Android.Runtime.Register ("org/apache/commons/lang3/function/FailableBiPredicate", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'FailableBiPredicate' type. This type will be removed in a future release.", true)]
	public abstract class FailableBiPredicateConsts : global::Org.Apache.Commons.Lang3.Function.FailableBiPredicate {
		private FailableBiPredicateConsts ()
		{
		}
	}

	/// <summary>
	/// Lets managed code call a Java FailableBiPredicate object through IFailableBiPredicate.
	/// </summary>
	[global::Android.Runtime.Register ("org/apache/commons/lang3/function/FailableBiPredicate", DoNotGenerateAcw=true)]
	internal class IFailableBiPredicateInvoker : global::Java.Lang.Object, IFailableBiPredicate {
		/// <summary>
		/// Global reference to the object's runtime class; valid from the constructor until
		/// Dispose.
		/// </summary>
		nint class_ref;

		static nint java_class_ref {
			get {
				// Class handle of the declared Java type, used only by Validate.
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
			// Exposes class_ref to the base type as this wrapper's class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Here, transfer says whether the managed object takes ownership of the handle.
		/// </summary>
		public static global::Org.Apache.Commons.Lang3.Function.IFailableBiPredicate? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableBiPredicate> (handle, transfer);
		}

		static nint Validate (nint handle)
		{
			// Called from the base constructor's argument list, so a handle whose object is not a
			// FailableBiPredicate throws an InvalidCastException naming its real class, before any
			// wrapper state is set up.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'org.apache.commons.lang3.function.FailableBiPredicate'.");
			} else {
				return handle;
			}
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting only a non-zero reference and then zeroing it makes a repeated Dispose skip
			// the delete.
			if (this.class_ref != IntPtr.Zero) {
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			}
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}


		public IFailableBiPredicateInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is taken from the object itself rather than the declared type, so method
			// lookups match the object's concrete class; the local reference is swapped for a
			// global one and then freed.
			global::System.IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate used when Java calls test on a managed object; created once, on first demand.
		/// </summary>
		static Delegate? cb_test_Ljava_lang_Object_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetTest_Ljava_lang_Object_Ljava_lang_Object_Handler ()
		{
			// Wraps n_Test as a _JniMarshal_PPLL_Z delegate through
			// JNINativeWrapper.CreateDelegate.
			if (cb_test_Ljava_lang_Object_Ljava_lang_Object_ == null)
				cb_test_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Test_Ljava_lang_Object_Ljava_lang_Object_);
			return cb_test_Ljava_lang_Object_Ljava_lang_Object_;
		}

		static bool n_Test_Ljava_lang_Object_Ljava_lang_Object_ (nint jnienv, nint native__this, nint native_p0, nint native_p1)
		{
			// Borrowed references from the Java caller are resolved without taking ownership
			// (DoNotTransfer).
			global::Org.Apache.Commons.Lang3.Function.IFailableBiPredicate __this = global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableBiPredicate> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The managed boolean goes back to Java as the return value.
			bool __ret = __this.Test (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for test, found on class_ref at the first call and kept for later calls.
		/// </summary>
		IntPtr id_test_Ljava_lang_Object_Ljava_lang_Object_;
		public unsafe bool Test (global::Java.Lang.Object? p0, global::Java.Lang.Object? p1)
		{
			if (id_test_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
				id_test_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "test", "(Ljava/lang/Object;Ljava/lang/Object;)Z");
			// Local references for the arguments, deleted after the call.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// CallBooleanMethod runs test on the wrapped object; the result is stored before the
			// argument references are freed.
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_test_Ljava_lang_Object_Ljava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/function/FailableBiPredicate", typeof (IFailableBiPredicateInvoker));
	}
}
